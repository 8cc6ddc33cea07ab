/*
 * Wraps one carrier import candidate: a selection flag, the write-side Carrier it becomes and an
 * error message. The three are independent, so setting Model neither clears ErrorMessage nor
 * changes IsSelected. Each setter calls NotifyPropertyChanged with the property's name only when
 * the value differs.
 */
using System;

namespace ZENLARIX.Models.Read.Importing;

/// <summary>
/// A row offered for import, with the record it becomes and any error.
/// </summary>
public class CarrierImportWrapper : BaseModel
{
    private bool _isSelected;
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (_isSelected == value)
                return;
            _isSelected = value;
            NotifyPropertyChanged("IsSelected");
        }
    }
    private ZENLARIX.Models.Write.Trucking.Carrier _model;
    public ZENLARIX.Models.Write.Trucking.Carrier Model
    {
        get => _model;
        set
        {
            if (object.Equals(_model, value))
                return;
            _model = value;
            NotifyPropertyChanged("Model");
        }
    }
    /// <summary>
    /// Compared ordinally: null and an empty string count as different values, so switching between
    /// them notifies.
    /// </summary>
    private string _errorMessage;
    public string ErrorMessage
    {
        get => _errorMessage;
        set
        {
            if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
                return;
            _errorMessage = value;
            NotifyPropertyChanged("ErrorMessage");
        }
    }
}
