/*
 * Holds one note attached to an entity, identified by a table constant and one or two key parts,
 * with its text, an optional media group and count, a thumbnail, the last edit time, the author
 * and its classes. Each setter stores a differing value and calls the inherited
 * NotifyPropertyChanged with the property's name; reference-typed values are compared with
 * object.Equals, which is true for two nulls and otherwise defers to the value's own Equals.
 */
using System.Collections.Generic;
using System;
using ZENLARIX.Models.Read.Users;

namespace ZENLARIX.Models.Read.Notes;

/// <summary>
/// A note on an entity, with its author and classes.
/// </summary>
public class Note : AuditableModel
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
    private byte _entityTableConstantID;
    public byte EntityTableConstantID
    {
        get => _entityTableConstantID;
        set
        {
            if (_entityTableConstantID == value)
                return;
            _entityTableConstantID = value;
            NotifyPropertyChanged("EntityTableConstantID");
        }
    }
    private int _entityPK1;
    public int EntityPK1
    {
        get => _entityPK1;
        set
        {
            if (_entityPK1 == value)
                return;
            _entityPK1 = value;
            NotifyPropertyChanged("EntityPK1");
        }
    }
    private int? _entityPK2;
    public int? EntityPK2
    {
        get => _entityPK2;
        set
        {
            // EntityPK2 is nullable; null equals only null, so moving between null and 0 raises a
            // notice.
            if (_entityPK2 == value)
                return;
            _entityPK2 = value;
            NotifyPropertyChanged("EntityPK2");
        }
    }
    private string _noteValue;
    public string NoteValue
    {
        get => _noteValue;
        set
        {
            if (string.Equals(_noteValue, value, StringComparison.Ordinal))
                return;
            _noteValue = value;
            NotifyPropertyChanged("NoteValue");
        }
    }
    private Guid? _mediaGroupID;
    public Guid? MediaGroupID
    {
        get => _mediaGroupID;
        set
        {
            if (_mediaGroupID == value)
                return;
            _mediaGroupID = value;
            NotifyPropertyChanged("MediaGroupID");
        }
    }
    private int _mediaCount;
    public int MediaCount
    {
        get => _mediaCount;
        set
        {
            // MediaCount is stored as given; nothing here ties it to MediaGroupID or to the
            // thumbnail.
            if (_mediaCount == value)
                return;
            _mediaCount = value;
            NotifyPropertyChanged("MediaCount");
        }
    }
    private byte[] _thumbnail;
    public byte[] Thumbnail
    {
        get => _thumbnail;
        set
        {
            // Arrays compare by reference under object.Equals, so a new array with the same bytes
            // raises a notice, and changing bytes in the current array raises none.
            if (object.Equals(_thumbnail, value))
                return;
            _thumbnail = value;
            NotifyPropertyChanged("Thumbnail");
        }
    }
    private DateTimeOffset? _lastEditDTS;
    public DateTimeOffset? LastEditDTS
    {
        get => _lastEditDTS;
        set
        {
            // DateTimeOffset equality compares instants, so the same edit moment with a different
            // offset raises nothing and keeps the old offset.
            if (_lastEditDTS == value)
                return;
            _lastEditDTS = value;
            NotifyPropertyChanged("LastEditDTS");
        }
    }
    private User _user;
    public User User
    {
        get => _user;
        set
        {
            if (object.Equals(_user, value))
                return;
            _user = value;
            NotifyPropertyChanged("User");
        }
    }
    private List<NoteClass> _classes;
    public List<NoteClass> Classes
    {
        get => _classes;
        set
        {
            // List<NoteClass> compares by reference, so adding or removing classes in the current
            // list raises no Classes notice; only assigning another list instance does.
            if (object.Equals(_classes, value))
                return;
            _classes = value;
            NotifyPropertyChanged("Classes");
        }
    }
}
