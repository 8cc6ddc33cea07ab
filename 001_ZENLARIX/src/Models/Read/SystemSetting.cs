/*
 * Holds one setting as an int ID with a description and a string value, each set through the
 * guarded setter that notifies only on change.
 */
namespace ZENLARIX.Models.Read;

public class SystemSetting : BaseModel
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
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            if (string.Equals(_description, value, System.StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private string _value;
    public string Value
    {
        get => _value;
        set
        {
            // Value stays a raw string that callers must convert. Because the comparison is
            // ordinal, "True" replacing "true" notifies.
            if (string.Equals(_value, value, System.StringComparison.Ordinal))
                return;
            _value = value;
            NotifyPropertyChanged("Value");
        }
    }
}
