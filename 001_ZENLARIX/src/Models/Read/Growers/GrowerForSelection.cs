/*
 * Minimal grower row for a selection list: an ID and a name. Each setter notifies only on a
 * changed value, and the name compares ordinally, so an edit to case alone notifies.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A grower as offered in a selection list.
/// </summary>
public class GrowerForSelection : BaseModel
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
}
