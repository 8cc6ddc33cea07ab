/*
 * Holds one tag value together with both the key and the object of its definition. Every setter
 * returns early on an equal value and otherwise notifies with its own property name.
 */
using System;

namespace ZENLARIX.Models.Read.Tagging;

/// <summary>
/// One tag value on an entity, with the definition that gives it a name, type and priority.
/// </summary>
public class Tag : AuditableModel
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
    /// <summary>
    /// The key and the TagDefinition object below are stored separately, and neither setter updates
    /// the other. Whoever fills this model must keep them matching.
    /// </summary>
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
    /// <summary>
    /// object.Equals treats two nulls as equal and otherwise uses the stored definition's Equals.
    /// Assigning the same instance again raises nothing.
    /// </summary>
    private TagDefinition _tagDefinition;
    public TagDefinition TagDefinition
    {
        get => _tagDefinition;
        set
        {
            if (object.Equals(_tagDefinition, value))
                return;
            _tagDefinition = value;
            NotifyPropertyChanged("TagDefinition");
        }
    }
    /// <summary>
    /// The value is always held as a string, whatever data type the definition names. It is
    /// compared ordinally, so a change of case alone still notifies.
    /// </summary>
    private string _value;
    public string Value
    {
        get => _value;
        set
        {
            if (string.Equals(_value, value, StringComparison.Ordinal))
                return;
            _value = value;
            NotifyPropertyChanged("Value");
        }
    }
}
