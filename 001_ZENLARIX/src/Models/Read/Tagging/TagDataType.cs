/*
 * Pairs a TagDataTypes enum value, used as the key, with its display text. The setters notify only
 * on a real change.
 */
using System;

namespace ZENLARIX.Models.Read.Tagging;

/// <summary>
/// A tag data type with its display text.
/// </summary>
public class TagDataType : AuditableModel
{
    /// <summary>
    /// The key is the enum itself, not an int, so it can only hold values that convert to
    /// TagDataTypes.
    /// </summary>
    private TagDataTypes _iD;
    public TagDataTypes ID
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
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
}
