/*
 * Holds one editable email entry for an identity and checks it before it is accepted. Each setter
 * returns early when the value is unchanged, so NotifyPropertyChanged fires only on a real change.
 * ValidateModelInternal gathers every failure into one message and defers to the base validation
 * only when its own checks all pass.
 */
using BriteLor.Properties;
using System;
using System.Net.Mail;

namespace ZENLARIX.Models.Write.Identities
{
  public class EmailAddress : EditableModel
  {
    #region Instance Variables

    private int _iD;
    private int _identificationID;
    private string _description;
    private EmailAddressType _emailAddressTypeID;
    private string _address;

    #endregion Instance Variables

    #region Instance Methods

    /// <summary>
    /// Failures are joined with "\r\n" rather than stopping at the first one, so a missing type and
    /// a bad address come back together in one ValidationError.
    /// </summary>
    protected override ValidationError ValidateModelInternal()
    {
      string errors = string.Empty;

      // An unset EmailAddressType enum holds 0, so a new instance fails this check until a type is
      // assigned.
      if (this.EmailAddressTypeID == 0)
      {
        errors = Strings.PleaseEnterAValidEmailType;
      }

      // We need a valid email address, so make sure they don't get shorted on data
      if (string.IsNullOrWhiteSpace(this.Address))
      {
        if (!string.IsNullOrEmpty(errors)) errors += "\r\n";
        errors += Strings.PleaseEnterAValidEmailAddress;
      }
      else
      {
        try
        {
          _ = new MailAddress(this.Address);
        }
        catch (Exception)
        {
          if (!string.IsNullOrEmpty(errors)) errors += "\r\n";
          errors += Strings.PleaseEnterAValidEmailAddress;
        }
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

    public EmailAddressType EmailAddressTypeID
    {
      get
      {
        return _emailAddressTypeID;
      }
      set
      {
        if (_emailAddressTypeID == value) return;

        _emailAddressTypeID = value;
        NotifyPropertyChanged(nameof(EmailAddressTypeID));
      }
    }

    public string Address
    {
      get
      {
        return _address;
      }
      set
      {
        if (string.Equals(_address, value, StringComparison.Ordinal)) return;

        _address = value;
        NotifyPropertyChanged(nameof(Address));
      }
    }

    #endregion Property Accesors (internal)

    #endregion Instance Methods
  }
}
