/*
 * Holds totals for one stockpile area: its identifier and description, a load count and an
 * optional total weight. Each setter stores and notifies only on a change.
 */
using System;

namespace ZENLARIX.Models.Read.Areas;

/// <summary>
/// Totals of one stockpile area.
/// </summary>
public class StockpileOverview : BaseModel
{
    private int _areaID;
    public int AreaID
    {
        get => _areaID;
        set
        {
            if (_areaID == value)
                return;
            _areaID = value;
            NotifyPropertyChanged("AreaID");
        }
    }
    private string _areaDescription;
    public string AreaDescription
    {
        get => _areaDescription;
        set
        {
            if (string.Equals(_areaDescription, value, StringComparison.Ordinal))
                return;
            _areaDescription = value;
            NotifyPropertyChanged("AreaDescription");
        }
    }
    private int _loadCount;
    public int LoadCount
    {
        get => _loadCount;
        set
        {
            // Stored as given, with no range check; negative counts are accepted.
            if (_loadCount == value)
                return;
            _loadCount = value;
            NotifyPropertyChanged("LoadCount");
        }
    }
    private decimal? _totalWeightLbs;
    public decimal? TotalWeightLbs
    {
        get => _totalWeightLbs;
        set
        {
            // Null and 0 differ, so an area moving from no total to 0 notifies. Scale is ignored,
            // so 100.0 over 100.00 raises nothing.
            if (_totalWeightLbs == value)
                return;
            _totalWeightLbs = value;
            NotifyPropertyChanged("TotalWeightLbs");
        }
    }
}
