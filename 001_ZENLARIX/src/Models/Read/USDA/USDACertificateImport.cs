/*
 * Wraps one import row in a USDAImport together with the USDACertificate model for it, a selection
 * flag and an error message. Each setter notifies only when its value changes.
 */
using System;

namespace ZENLARIX.Models.Read.USDA;

/// <summary>
/// A USDA certificate chosen for import.
/// </summary>
public class USDACertificateImport : BaseModel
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
    /// <summary>
    /// Both object members use object.Equals, so two nulls count as equal and the same instance set
    /// again raises nothing.
    /// </summary>
    private USDAImport _import;
    public USDAImport Import
    {
        get => _import;
        set
        {
            if (object.Equals(_import, value))
                return;
            _import = value;
            NotifyPropertyChanged("Import");
        }
    }
    private USDACertificate _model;
    public USDACertificate Model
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
    /// Ordinal string.Equals treats null and "" as different. Clearing a message to "" rather than
    /// null still notifies.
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
