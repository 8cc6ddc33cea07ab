/*
 * Describes a table by name, with a byte ID and two flags for whether tags and notes are allowed.
 * It uses the same change-guarded, notifying setters as the other models.
 */
namespace ZENLARIX.Models.Read;

public class TableConstant : BaseModel
{
    /// <summary>
    /// A byte ID limits values to 0 through 255.
    /// </summary>
    private byte _id;
    public byte ID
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
    private string _tableName;
    public string TableName
    {
        get => _tableName;
        set
        {
            if (string.Equals(_tableName, value, System.StringComparison.Ordinal))
                return;
            _tableName = value;
            NotifyPropertyChanged("TableName");
        }
    }
    /// <summary>
    /// The flags are only stored here; nothing in this class applies them to tags or notes.
    /// </summary>
    private bool _allowTags;
    public bool AllowTags
    {
        get => _allowTags;
        set
        {
            if (_allowTags == value)
                return;
            _allowTags = value;
            NotifyPropertyChanged("AllowTags");
        }
    }
    private bool _allowNotes;
    public bool AllowNotes
    {
        get => _allowNotes;
        set
        {
            if (_allowNotes == value)
                return;
            _allowNotes = value;
            NotifyPropertyChanged("AllowNotes");
        }
    }
}
