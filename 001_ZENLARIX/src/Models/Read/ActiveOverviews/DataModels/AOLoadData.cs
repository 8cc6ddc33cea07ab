/*
 * Carries a load's numeric ID, its identifier text and grower name; setters skip equal values so
 * listeners see only real changes.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A load flagged for attention.
/// </summary>
public class AOLoadData : BaseModel
{
    private int _loadID;
    public int LoadID
    {
        get => _loadID;
        set
        {
            // LoadID and LoadIdentifier are separate fields; setting one never updates or notifies
            // the other.
            if (_loadID == value)
                return;
            _loadID = value;
            NotifyPropertyChanged("LoadID");
        }
    }
    private string _loadIdentifier;
    public string LoadIdentifier
    {
        get => _loadIdentifier;
        set
        {
            // Ordinal, case-sensitive equality; null matches null, so clearing an already-null
            // identifier raises nothing.
            if (string.Equals(_loadIdentifier, value, StringComparison.Ordinal))
                return;
            _loadIdentifier = value;
            NotifyPropertyChanged("LoadIdentifier");
        }
    }
    private string _growerName;
    public string GrowerName
    {
        get => _growerName;
        set
        {
            if (string.Equals(_growerName, value, StringComparison.Ordinal))
                return;
            _growerName = value;
            NotifyPropertyChanged("GrowerName");
        }
    }
}
