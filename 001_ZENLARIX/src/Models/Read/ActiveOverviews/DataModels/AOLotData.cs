/*
 * Pairs a load ID with a note string, raising PropertyChanged for either only when the stored
 * value differs.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A note on a staging lot.
/// </summary>
public class AOLotData : BaseModel
{
    private int _loadID;
    public int LoadID
    {
        get => _loadID;
        set
        {
            if (_loadID == value)
                return;
            _loadID = value;
            NotifyPropertyChanged("LoadID");
        }
    }
    private string _note;
    public string Note
    {
        get => _note;
        set
        {
            // An empty string and null are not equal here, so changing null to empty notifies.
            if (string.Equals(_note, value, StringComparison.Ordinal))
                return;
            _note = value;
            NotifyPropertyChanged("Note");
        }
    }
}
