/*
 * Holds an editable identity and validates it as a whole: a person's or company's name, one
 * Location, and collections of EmailAddress and Phone entries. ValidateModelInternal checks the
 * name and then runs each child's ValidateModel, so one call reports problems across the whole
 * graph. ValidateAddress is a separate check on the Location's required fields that callers invoke
 * on its own. Setters raise change notification only when the new value differs.
 */
using BriteLor.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Models.Write.Identities
{
  public class Identification : EditableModel
  {
    #region Instance Variables

    private int _iD;
    private int _identificationTypeID;
    private string _fName;
    private string _lName;
    private string _companyName;
    private Location _location;
    private ICollection<EmailAddress> _emailAddresses;
    private ICollection<Phone> _phones;

    #endregion Instance Variables

    #region Instance Methods

    protected override ValidationError ValidateModelInternal()
    {
      string errors = string.Empty;

      // A name passes when both first and last names are filled, or when a company name is filled.
      // For example, a first name with a blank last name and no company fails, while blank names
      // with any company name pass.
      if((string.IsNullOrWhiteSpace(this.FName) || string.IsNullOrWhiteSpace(this.LName)) && string.IsNullOrWhiteSpace(this.CompanyName))
      {
        errors = Strings.PleaseEnterAValidName;
      }

      // Only the first failing email's message is included, so later failing entries are not
      // reported until that one is corrected. The collection must be non-null, because Select
      // throws on a null source.
      var emailErrors = this.EmailAddresses.Select(f => f.ValidateModel()).FirstOrDefault(f => f != null);
      if (emailErrors != null)
      {
        if (!string.IsNullOrEmpty(errors)) errors += "\r\n";
        errors += emailErrors.Message;
      }

      var phoneErrors = this.Phones.Select(f => f.ValidateModel()).FirstOrDefault(f => f != null);
      if (phoneErrors != null)
      {
        if (!string.IsNullOrEmpty(errors)) errors += "\r\n";
        errors += phoneErrors.Message;
      }

      if (!string.IsNullOrEmpty(errors))
        return new ValidationError(errors);

      // With no errors, the method returns null directly without consulting the base validation.
      return null;
    }

    public ValidationError ValidateAddress()
    {
      string error = string.Empty;
      if (string.IsNullOrWhiteSpace(this.Location.AddressLine1))
      {
        error = String.Format(Strings.ErrorMissingRequiredInputFormat, Strings.AddressLine1);
      }

      if (!this.Location.StateID.HasValue)
      {
        if (!string.IsNullOrWhiteSpace(error))
        {
          error += "\r\n";
        }

        error += String.Format(Strings.ErrorMissingRequiredInputFormat, Strings.StateProvinceRegion);
      }

      if (!this.Location.CityID.HasValue)
      {
        if (!string.IsNullOrWhiteSpace(error))
        {
          error += "\r\n";
        }

        error += String.Format(Strings.ErrorMissingRequiredInputFormat, Strings.CityTown);
      }

      if (string.IsNullOrWhiteSpace(this.Location.PostalCode))
      {
        if (!string.IsNullOrWhiteSpace(error))
        {
          error += "\r\n";
        }

        error += String.Format(Strings.ErrorMissingRequiredInputFormat, Strings.ZipPostalCode);
      }

      if (!string.IsNullOrEmpty(error))
        return new ValidationError(error);

      return null;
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

    public int IdentificationTypeID
    {
      get
      {
        return _identificationTypeID;
      }
      set
      {
        if (_identificationTypeID == value) return;

        _identificationTypeID = value;
        NotifyPropertyChanged(nameof(IdentificationTypeID));
      }
    }

    public string FName
    {
      get
      {
        return _fName;
      }
      set
      {
        if (string.Equals(_fName, value, StringComparison.Ordinal)) return;

        _fName = value;
        NotifyPropertyChanged(nameof(FName));
      }
    }

    public string LName
    {
      get
      {
        return _lName;
      }
      set
      {
        if (string.Equals(_lName, value, StringComparison.Ordinal)) return;

        _lName = value;
        NotifyPropertyChanged(nameof(LName));
      }
    }

    public string CompanyName
    {
      get
      {
        return _companyName;
      }
      set
      {
        if (string.Equals(_companyName, value, StringComparison.Ordinal)) return;

        _companyName = value;
        NotifyPropertyChanged(nameof(CompanyName));
      }
    }

    public Location Location
    {
      get
      {
        return _location;
      }
      set
      {
        // object.Equals compares references unless Location overrides Equals. Changes made inside
        // the current Location raise no notification here.
        if (object.Equals(_location, value)) return;

        _location = value;
        NotifyPropertyChanged(nameof(Location));
      }
    }

    public ICollection<EmailAddress> EmailAddresses
    {
      get
      {
        return _emailAddresses;
      }
      set
      {
        // Adding or removing items in the current collection raises no notification; only
        // assigning a different collection does.
        if (object.Equals(_emailAddresses, value)) return;

        _emailAddresses = value;
        NotifyPropertyChanged(nameof(EmailAddresses));
      }
    }

    public ICollection<Phone> Phones
    {
      get
      {
        return _phones;
      }
      set
      {
        if (object.Equals(_phones, value)) return;

        _phones = value;
        NotifyPropertyChanged(nameof(Phones));
      }
    }

    #endregion Property Accesors (internal)

    #endregion Instance Methods
  }
}
