/*
 * Wraps one import candidate: the row read for import, the write-side Variety it maps to, a
 * selection flag and an error message. The four properties are set independently, so changing
 * Model neither clears ErrorMessage nor alters IsSelected. Each setter notifies only on a changed
 * value.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A variety offered for import, with the record it becomes and any error.
/// </summary>
public class VarietyImportWrapper : BaseModel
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
    private VarietyImport _legacyModel;
    public VarietyImport LegacyModel
    {
        get => _legacyModel;
        set
        {
            if (object.Equals(_legacyModel, value))
                return;
            _legacyModel = value;
            NotifyPropertyChanged("LegacyModel");
        }
    }
    /// <summary>
    /// A write-side model, separate from LegacyModel. object.Equals makes assigning the same
    /// instance again do nothing.
    /// </summary>
    private ZENLARIX.Models.Write.Varieties.Variety _model;
    public ZENLARIX.Models.Write.Varieties.Variety Model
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
