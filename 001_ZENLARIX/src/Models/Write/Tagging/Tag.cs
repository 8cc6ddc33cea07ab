/*
 * Holds one tag value to save: its id, the id of the definition it belongs to, and the value as
 * text, whatever the definition's data type.
 */
using System;

namespace ZENLARIX.Models.Write.Tagging;

/// <summary>
/// One tag value to save on an entity.
/// </summary>
public class Tag : EditableModel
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
    private int _tagDefinitionID;
    public int TagDefinitionID
    {
        get => _tagDefinitionID;
        set
        {
            if (_tagDefinitionID == value)
                return;
            _tagDefinitionID = value;
            NotifyPropertyChanged("TagDefinitionID");
        }
    }
    private string _value;
    public string Value
    {
        get => _value;
        set
        {
            // The comparison is ordinal and case-sensitive. Two nulls are equal; null against any
            // text is a change.
            if (string.Equals(_value, value, StringComparison.Ordinal))
                return;
            _value = value;
            NotifyPropertyChanged("Value");
        }
    }
}
