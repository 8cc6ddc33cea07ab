/*
 * Describes a lot in staging by load ID, grower, field and variety names, and a StagingLoadStatus
 * value. Each setter skips equal values, so PropertyChanged fires only once per real change.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A lot waiting in staging.
/// </summary>
public class StagingLot : BaseModel
{
    private int _loadID;
    public int LoadID
    {
        get => _loadID;
        set
        {
            // The lot is keyed by LoadID; there is no separate lot ID field.
            if (_loadID == value)
                return;
            _loadID = value;
            NotifyPropertyChanged("LoadID");
        }
    }
    private string _growerName;
    public string GrowerName
    {
        get => _growerName;
        set
        {
            // Ordinal comparisons: names that differ only in case are distinct and notify.
            if (string.Equals(_growerName, value, StringComparison.Ordinal))
                return;
            _growerName = value;
            NotifyPropertyChanged("GrowerName");
        }
    }
    private string _fieldName;
    public string FieldName
    {
        get => _fieldName;
        set
        {
            if (string.Equals(_fieldName, value, StringComparison.Ordinal))
                return;
            _fieldName = value;
            NotifyPropertyChanged("FieldName");
        }
    }
    private string _varietyDescription;
    public string VarietyDescription
    {
        get => _varietyDescription;
        set
        {
            if (string.Equals(_varietyDescription, value, StringComparison.Ordinal))
                return;
            _varietyDescription = value;
            NotifyPropertyChanged("VarietyDescription");
        }
    }
    private StagingLoadStatus _status;
    public StagingLoadStatus Status
    {
        get => _status;
        set
        {
            // Enum equality compares the underlying values; the default status is whichever member
            // equals 0, or 0 itself if none does.
            if (_status == value)
                return;
            _status = value;
            NotifyPropertyChanged("Status");
        }
    }
}
