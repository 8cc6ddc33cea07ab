/*
 * Holds one editable phone entry for an identity and validates its type and number. Failures are
 * joined into a single newline-separated message, and the base validation runs only when both
 * checks pass. Setters notify only when a value actually changes.
 */
using BriteLor.Properties;
using System;
using System.Linq;

namespace ZENLARIX.Models.Write.Identities
{
  public class Phone : EditableModel
  {
    #region Instance Variables

    private int _iD;
    private int _identificationID;
    private PhoneType _phoneTypeID;
    private string _description;
    private string _number;

    #endregion Instance Variables

    #region Instance Methods

    protected override ValidationError ValidateModelInternal()
    {
      string errors = string.Empty;

      // An unset PhoneType enum holds 0 and fails this check.
      if (this.PhoneTypeID == 0)
      {
        errors = Strings.PleaseEnterAValidPhoneType;
      }

      // The allowed set is digits, dash, plus, parentheses, space, period, comma and hash. Nothing
      // checks length or digit count, so "(555) 123-4567" and "---" both pass, while "555-1234 x2"
      // fails on the letter.
      string validCharacters = "1234567890-+)( .,# ";

      // IsNullOrWhiteSpace runs first and short-circuits, so Any is never called on a null number.
      if (string.IsNullOrWhiteSpace(this.Number) || this.Number.Any(c => !validCharacters.Contains(c)))
      {
        if (!string.IsNullOrEmpty(errors)) errors += "\r\n";
        errors += Strings.PleaseEnterAValidPhoneNumber;
      }

      if (!string.IsNullOrEmpty(errors))
      {
        return new ValidationError(errors);
      }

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

    public int IdentificationID
    {
      get
      {
        return _identificationID;
      }
      set
      {
        if (_identificationID == value) return;

        _identificationID = value;
        NotifyPropertyChanged(nameof(IdentificationID));
      }
    }

    public PhoneType PhoneTypeID
    {
      get
      {
        return _phoneTypeID;
      }
      set
      {
        if (_phoneTypeID == value) return;

        _phoneTypeID = value;
        NotifyPropertyChanged(nameof(PhoneTypeID));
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

    public string Number
    {
      get
      {
        return _number;
      }
      set
      {
        // Ordinal comparison means reformatting the same digits, such as adding a space, counts as
        // a change and notifies.
        if (string.Equals(_number, value, StringComparison.Ordinal)) return;

        _number = value;
        NotifyPropertyChanged(nameof(Number));
      }
    }

    #endregion Property Accesors (internal)

    #endregion Instance Methods
  }
}
