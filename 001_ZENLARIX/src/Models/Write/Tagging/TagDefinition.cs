/*
 * Holds one tag definition to save: its name, the data type its values take, the kind of entity it
 * attaches to, a priority and a color. The setters skip unchanged values and otherwise notify by
 * property name.
 */
using System;

namespace ZENLARIX.Models.Write.Tagging;

/// <summary>
/// Tag definition to save.
/// </summary>
public class TagDefinition : EditableModel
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
    private string _name;
    public string Name
    {
        get => _name;
        set
        {
            if (string.Equals(_name, value, StringComparison.Ordinal))
                return;
            _name = value;
            NotifyPropertyChanged("Name");
        }
    }
    /// <summary>
    /// Tag values stay plain strings in Tag.Value; nothing in these models converts them by this
    /// type.
    /// </summary>
    private TagDataTypes _tagDataTypeID;
    public TagDataTypes TagDataTypeID
    {
        get => _tagDataTypeID;
        set
        {
            if (_tagDataTypeID == value)
                return;
            _tagDataTypeID = value;
            NotifyPropertyChanged("TagDataTypeID");
        }
    }
    /// <summary>
    /// Set independently of the data type, so any pairing of entity kind and data type is stored.
    /// </summary>
    private TagEntityTypes _tagEntityTypeID;
    public TagEntityTypes TagEntityTypeID
    {
        get => _tagEntityTypeID;
        set
        {
            if (_tagEntityTypeID == value)
                return;
            _tagEntityTypeID = value;
            NotifyPropertyChanged("TagEntityTypeID");
        }
    }
    /// <summary>
    /// This is a plain int with no range check, so any value, negative included, is stored.
    /// </summary>
    private int _priority;
    public int Priority
    {
        get => _priority;
        set
        {
            if (_priority == value)
                return;
            _priority = value;
            NotifyPropertyChanged("Priority");
        }
    }
    private string _color;
    public string Color
    {
        get => _color;
        set
        {
            // Color is free text compared ordinally, so "Red" and "red" count as different values.
            if (string.Equals(_color, value, StringComparison.Ordinal))
                return;
            _color = value;
            NotifyPropertyChanged("Color");
        }
    }
}
