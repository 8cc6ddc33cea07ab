/*
 * A variety that may be chosen, held as its static variety ID and a description. Each setter calls
 * NotifyPropertyChanged with the property's name only when the new value differs, comparing the
 * description ordinally.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A variety that may be planted.
/// </summary>
public class PossibleVariety : BaseModel
{
    private int _staticVarietyID;
    public int StaticVarietyID
    {
        get => _staticVarietyID;
        set
        {
            if (_staticVarietyID == value)
                return;
            _staticVarietyID = value;
            NotifyPropertyChanged("StaticVarietyID");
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
