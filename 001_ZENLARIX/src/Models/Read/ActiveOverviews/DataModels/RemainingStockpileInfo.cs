/*
 * Summarises a grower and variety pair with its load count and net weight in pounds. Setters
 * compare, assign, then notify, and do nothing when the value is unchanged.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// Weight still in the stockpile.
/// </summary>
public class RemainingStockpileInfo : BaseModel
{
    private string _growerName;
    public string GrowerName
    {
        get => _growerName;
        set
        {
            // Grower and variety are plain ordinal-compared strings, so a difference only in case
            // counts as a change and notifies.
            if (string.Equals(_growerName, value, StringComparison.Ordinal))
                return;
            _growerName = value;
            NotifyPropertyChanged("GrowerName");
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
    private int _loadCount;
    public int LoadCount
    {
        get => _loadCount;
        set
        {
            // Count and weight are set independently; a count of 0 with a nonzero weight is not
            // prevented here.
            if (_loadCount == value)
                return;
            _loadCount = value;
            NotifyPropertyChanged("LoadCount");
        }
    }
    private decimal _netWeightLbs;
    public decimal NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
}
