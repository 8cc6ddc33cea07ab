/*
 * Holds a form preset record: an ID, a PresetFormType, a title, a string value, an optional user
 * ID and two flags, with audit data from AuditableModel. Every property follows one pattern. The
 * setter returns early when the new value equals the stored one; otherwise it stores the value and
 * calls NotifyPropertyChanged with the property name, so unchanged assignments raise no
 * notification.
 */
using System;

namespace ZENLARIX.Models.Read;

public class FormPreset : AuditableModel
{
    private int _id;
    public int ID
    {
        get => _id;
        set
        {
            if (_id == value)
                return;
            _id = value;
            NotifyPropertyChanged("ID");
        }
    }
    private PresetFormType _formType;
    public PresetFormType FormType
    {
        get => _formType;
        set
        {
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
            // Nothing in this class parses or checks Value. The comparison is ordinal, so a value
            // that differs only in letter case still counts as a change.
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
            // Nullable.Equals treats two nulls as equal and null versus any number as different.
            // Clearing UserID from 5 to null notifies; null to null does not.
            if (Nullable.Equals(_userID, value))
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
