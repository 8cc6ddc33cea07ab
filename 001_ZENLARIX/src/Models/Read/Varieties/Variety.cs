/*
 * Holds one variety's static ID and two descriptions; its default and average crackout, yield and
 * turnout figures; low and high bounds for turnout and yield; and its load and planting counts.
 * Nullable decimals let any of these figures be absent, which stays distinct from zero. Every
 * setter compares before storing and notifies only on a change. The setters accept any value, so a
 * low above its high or a negative percentage is stored as given.
 */
using System;

namespace ZENLARIX.Models.Read.Varieties;

/// <summary>
/// A variety.
/// </summary>
public class Variety : AuditableModel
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
    private string _alternateDescription;
    public string AlternateDescription
    {
        get => _alternateDescription;
        set
        {
            // Like Description, this compares ordinally: an edit that only changes letter case
            // notifies, and null and empty count as different values.
            if (string.Equals(_alternateDescription, value, StringComparison.Ordinal))
                return;
            _alternateDescription = value;
            NotifyPropertyChanged("AlternateDescription");
        }
    }
    private decimal? _defaultCrackoutPercentage;
    public decimal? DefaultCrackoutPercentage
    {
        get => _defaultCrackoutPercentage;
        set
        {
            // Decimal equality ignores scale: 12.5m and 12.50m are equal, so that assignment
            // returns early and the stored value keeps its old scale.
            if (_defaultCrackoutPercentage == value)
                return;
            _defaultCrackoutPercentage = value;
            NotifyPropertyChanged("DefaultCrackoutPercentage");
        }
    }
    private decimal? _defaultYieldPercentage;
    public decimal? DefaultYieldPercentage
    {
        get => _defaultYieldPercentage;
        set
        {
            // null and 0m differ here, so clearing a default to null notifies.
            if (_defaultYieldPercentage == value)
                return;
            _defaultYieldPercentage = value;
            NotifyPropertyChanged("DefaultYieldPercentage");
        }
    }
    private decimal? _defaultTurnoutPercentage;
    public decimal? DefaultTurnoutPercentage
    {
        get => _defaultTurnoutPercentage;
        set
        {
            if (_defaultTurnoutPercentage == value)
                return;
            _defaultTurnoutPercentage = value;
            NotifyPropertyChanged("DefaultTurnoutPercentage");
        }
    }
    private decimal? _averageYield;
    public decimal? AverageYield
    {
        get => _averageYield;
        set
        {
            // The averages can be set like any other field; nothing in this class derives them
            // from loads or plantings.
            if (_averageYield == value)
                return;
            _averageYield = value;
            NotifyPropertyChanged("AverageYield");
        }
    }
    private decimal? _averageTurnout;
    public decimal? AverageTurnout
    {
        get => _averageTurnout;
        set
        {
            if (_averageTurnout == value)
                return;
            _averageTurnout = value;
            NotifyPropertyChanged("AverageTurnout");
        }
    }
    private decimal? _averageCrackOut;
    public decimal? AverageCrackOut
    {
        get => _averageCrackOut;
        set
        {
            if (_averageCrackOut == value)
                return;
            _averageCrackOut = value;
            NotifyPropertyChanged("AverageCrackOut");
        }
    }
    private decimal? _turnoutLow;
    public decimal? TurnoutLow
    {
        get => _turnoutLow;
        set
        {
            // The low and high bounds are set separately and each notifies on its own, so an
            // observer can see a moment where only one bound has changed.
            if (_turnoutLow == value)
                return;
            _turnoutLow = value;
            NotifyPropertyChanged("TurnoutLow");
        }
    }
    private decimal? _turnoutHigh;
    public decimal? TurnoutHigh
    {
        get => _turnoutHigh;
        set
        {
            if (_turnoutHigh == value)
                return;
            _turnoutHigh = value;
            NotifyPropertyChanged("TurnoutHigh");
        }
    }
    private decimal? _yieldLow;
    public decimal? YieldLow
    {
        get => _yieldLow;
        set
        {
            if (_yieldLow == value)
                return;
            _yieldLow = value;
            NotifyPropertyChanged("YieldLow");
        }
    }
    private decimal? _yieldHigh;
    public decimal? YieldHigh
    {
        get => _yieldHigh;
        set
        {
            if (_yieldHigh == value)
                return;
            _yieldHigh = value;
            NotifyPropertyChanged("YieldHigh");
        }
    }
    /// <summary>
    /// LoadCount is a decimal while PlantingCount is an int, so a fractional load count such as 2.5
    /// can be stored here.
    /// </summary>
    private decimal _loadCount;
    public decimal LoadCount
    {
        get => _loadCount;
        set
        {
            // The scale rule of the percentages applies here too: setting 3.0m over 3m notifies
            // nothing.
            if (_loadCount == value)
                return;
            _loadCount = value;
            NotifyPropertyChanged("LoadCount");
        }
    }
    private int _plantingCount;
    public int PlantingCount
    {
        get => _plantingCount;
        set
        {
            // This is a plain int comparison, and negative counts are accepted as given.
            if (_plantingCount == value)
                return;
            _plantingCount = value;
            NotifyPropertyChanged("PlantingCount");
        }
    }
}
