/*
 * Describes a note class by a short ID, the entity table constant it applies to, a name and two
 * colour strings, raising a change notice through the inherited NotifyPropertyChanged only when a
 * value differs.
 */
using System;

namespace ZENLARIX.Models.Read.Notes;

/// <summary>
/// A note class (a coloured label).
/// </summary>
public class NoteClass : AuditableModel
{
    private short _iD;
    public short ID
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
    private byte _entityTableConstantID;
    public byte EntityTableConstantID
    {
        get => _entityTableConstantID;
        set
        {
            // Note also carries an EntityTableConstantID byte; nothing here checks that a note's
            // classes share its table constant.
            if (_entityTableConstantID == value)
                return;
            _entityTableConstantID = value;
            NotifyPropertyChanged("EntityTableConstantID");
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
    private string _color;
    public string Color
    {
        get => _color;
        set
        {
            // Color and TextColor are separate strings compared ordinally; nothing here checks
            // their format or relates one to the other.
            if (string.Equals(_color, value, StringComparison.Ordinal))
                return;
            _color = value;
            NotifyPropertyChanged("Color");
        }
    }
    private string _textColor;
    public string TextColor
    {
        get => _textColor;
        set
        {
            if (string.Equals(_textColor, value, StringComparison.Ordinal))
                return;
            _textColor = value;
            NotifyPropertyChanged("TextColor");
        }
    }
}
