/*
 * Holds the editable parts of a postal address: free-text lines and a postal code, plus integer
 * IDs for country, state, county and city. Its own validation adds nothing beyond the base model,
 * and Identification.ValidateAddress is where its required fields are checked. Each setter returns
 * early on an unchanged value, so change notification fires only on actual changes.
 */
using BriteLor.Properties;
using System;

namespace ZENLARIX.Models.Write.Identities
{
  public class Location : EditableModel
  {
    #region Instance Variables

    private int _iD;
    private string _description;
    /// <summary>
    /// A new Location starts with CountryID 237 rather than 0, so an address built without setting
    /// a country carries that ID.
    /// </summary>
    private int _countryID = 237;
    private int? _stateID;
    private int? _countyID;
    private int? _cityID;
    private string _postalCode;
    private string _addressLine1;
    private string _addressLine2;
    private string _addressLine3;
    private string _internationalCity;

    #endregion Instance Variables

    #region Instance Methods

    /// <summary>
    /// Defers entirely to the base validation. No field is checked here, so a blank address is not
    /// rejected by this model.
    /// </summary>
    protected override ValidationError ValidateModelInternal()
    {
      return base.ValidateModelInternal();
    }

    #region Property Accesors (internal)

    public int ID
    {
      get
      {
        return _iD;
      }
      set
      {
        if (_iD == value) return;

        _iD = value;
        NotifyPropertyChanged(nameof(ID));
      }
    }

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        if (string.Equals(_description, value, StringComparison.Ordinal)) return;

        _description = value;
        NotifyPropertyChanged(nameof(Description));
      }
    }

    public int CountryID
    {
      get
      {
        return _countryID;
      }
      set
      {
        if (_countryID == value) return;

        _countryID = value;
        NotifyPropertyChanged(nameof(CountryID));
      }
    }

    /// <summary>
    /// StateID, CountyID and CityID are nullable, so an unset choice is distinct from any ID.
    /// Identification.ValidateAddress treats a null state or city as missing, while county is not
    /// checked there.
    /// </summary>
    public System.Nullable<int> StateID
    {
      get
      {
        return _stateID;
      }
      set
      {
        // Nullable<int>.Equals treats two nulls as equal, so clearing an already-null ID raises no
        // notification.
        if (Nullable<int>.Equals(_stateID, value)) return;

        _stateID = value;
        NotifyPropertyChanged(nameof(StateID));
      }
    }

    public System.Nullable<int> CountyID
    {
      get
      {
        return _countyID;
      }
      set
      {
        if (Nullable<int>.Equals(_countyID, value)) return;

        _countyID = value;
        NotifyPropertyChanged(nameof(CountyID));
      }
    }

    public System.Nullable<int> CityID
    {
      get
      {
        return _cityID;
      }
      set
      {
        if (Nullable<int>.Equals(_cityID, value)) return;

        _cityID = value;
        NotifyPropertyChanged(nameof(CityID));
      }
    }

    public string PostalCode
    {
      get
      {
        return _postalCode;
      }
      set
      {
        // The comparison is ordinal, so changing only letter case still counts as a change and
        // notifies.
        if (string.Equals(_postalCode, value, StringComparison.Ordinal)) return;

        _postalCode = value;
        NotifyPropertyChanged(nameof(PostalCode));
      }
    }

    public string AddressLine1
    {
      get
      {
        return _addressLine1;
      }
      set
      {
        if (string.Equals(_addressLine1, value, StringComparison.Ordinal)) return;

        _addressLine1 = value;
        NotifyPropertyChanged(nameof(AddressLine1));
      }
    }

    public string AddressLine2
    {
      get
      {
        return _addressLine2;
      }
      set
      {
        if (string.Equals(_addressLine2, value, StringComparison.Ordinal)) return;

        _addressLine2 = value;
        NotifyPropertyChanged(nameof(AddressLine2));
      }
    }

    public string AddressLine3
    {
      get
      {
        return _addressLine3;
      }
      set
      {
        if (string.Equals(_addressLine3, value, StringComparison.Ordinal)) return;

        _addressLine3 = value;
        NotifyPropertyChanged(nameof(AddressLine3));
      }
    }

    public string InternationalCity
    {
      get
      {
        return _internationalCity;
      }
      set
      {
        if (string.Equals(_internationalCity, value, StringComparison.Ordinal)) return;

        _internationalCity = value;
        NotifyPropertyChanged(nameof(InternationalCity));
      }
    }

    #endregion Property Accesors (internal)

    #endregion Instance Methods
  }
}
