/*
 * Holds four counters for the day: loads, net weight in pounds, bins and runs. Each is set on its
 * own, and no property is computed from another.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// Today's totals.
/// </summary>
public class DailyStatistics : BaseModel
{
    private int _loadCount;
    public int LoadCount
    {
        get => _loadCount;
        set
        {
            // The default is zero, so setting 0 on a new instance is treated as no change and does
            // not notify.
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
            // Decimal equality ignores trailing zeros, so 10.0 and 10.00 count as equal and raise
            // nothing.
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
    private int _binCount;
    public int BinCount
    {
        get => _binCount;
        set
        {
            if (_binCount == value)
                return;
            _binCount = value;
            NotifyPropertyChanged("BinCount");
        }
    }
    private int _runCount;
    public int RunCount
    {
        get => _runCount;
        set
        {
            if (_runCount == value)
                return;
            _runCount = value;
            NotifyPropertyChanged("RunCount");
        }
    }
}
