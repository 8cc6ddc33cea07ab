/*
 * Represents a saved form preset: its ID, the form type it belongs to, a title, a value string, an
 * optional user ID and two flags, shared and standard. The setters store and notify only on a
 * change.
 */
using System;

namespace ZENLARIX.Models.Write;

/// <summary>
/// A saved form preset.
/// </summary>
public class FormPreset : EditableModel
{
    private int _iD;
    public int ID
    {
        get => _iD;
        set
        {
            if (_iD == value)
                return;
            _iD = value;
            NotifyPropertyChanged("ID");
        }
    }
    private PresetFormType _formType;
    public PresetFormType FormType
    {
        get => _formType;
        set
        {
            // Enum equality compares the underlying value, so assigning the same member again
            // notifies nothing.
            if (_formType == value)
                return;
            _formType = value;
            NotifyPropertyChanged("FormType");
        }
    }
    private string _title;
    public string Title
    {
        get => _title;
        set
        {
            if (string.Equals(_title, value, StringComparison.Ordinal))
                return;
            _title = value;
            NotifyPropertyChanged("Title");
        }
    }
    private string _value;
    public string Value
    {
        get => _value;
        set
        {
            // Value is a single opaque string that this class neither parses nor checks; only an
            // ordinal difference triggers a notification.
            if (string.Equals(_value, value, StringComparison.Ordinal))
                return;
            _value = value;
            NotifyPropertyChanged("Value");
        }
    }
    private int? _userID;
    public int? UserID
    {
        get => _userID;
        set
        {
            // null and a user ID compare unequal, so clearing UserID to null notifies.
            if (_userID == value)
                return;
            _userID = value;
            NotifyPropertyChanged("UserID");
        }
    }
    private bool _isShared;
    public bool IsShared
    {
        get => _isShared;
        set
        {
            // IsShared and IsStandard are independent flags, and both may be true at once.
            if (_isShared == value)
                return;
            _isShared = value;
            NotifyPropertyChanged("IsShared");
        }
    }
    private bool _isStandard;
    public bool IsStandard
    {
        get => _isStandard;
        set
        {
            if (_isStandard == value)
                return;
            _isStandard = value;
            NotifyPropertyChanged("IsStandard");
        }
    }
}
