/*
 * Holds one row of the full run search: the run's crop year, counts, weights, turnouts, rate,
 * descriptive names, flags and timing. Every property follows the same pattern of comparing the
 * incoming value with the stored one, returning early when they match, and otherwise storing it
 * and calling NotifyPropertyChanged with the property's name. Numbers arrive as computed values;
 * the class stores them and does no arithmetic of its own. Many measurements are nullable, so a
 * row can carry a null where a figure is absent instead of a false zero.
 */
using System;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// One run as returned by the full search.
/// </summary>
public class FullSearchRun : AuditableModel
{
    /// <summary>
    /// Compared with ==, so assigning the same ID again raises no notification.
    /// </summary>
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
    private int _cropYear;
    public int CropYear
    {
        get => _cropYear;
        set
        {
            if (_cropYear == value)
                return;
            _cropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }
    /// <summary>
    /// A plain int that starts at 0; setting 0 on a new object raises nothing because it already
    /// equals the default.
    /// </summary>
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
    /// <summary>
    /// Unlike the weights below, this count is non-nullable decimal, so it can never be null and
    /// starts at 0.
    /// </summary>
    private decimal _loadCount;
    public decimal LoadCount
    {
        get => _loadCount;
        set
        {
            // Decimal equality ignores scale, so changing 5.0 to 5.00 counts as no change and the
            // stored value keeps its old scale.
            if (_loadCount == value)
                return;
            _loadCount = value;
            NotifyPropertyChanged("LoadCount");
        }
    }
    /// <summary>
    /// Nullable, so null and 0 are different values: moving from null to 0 notifies, while null to
    /// null does not.
    /// </summary>
    private decimal? _loadWeight;
    public decimal? LoadWeight
    {
        get => _loadWeight;
        set
        {
            // Lifted == on decimal? is true when both sides are null and false when only one is,
            // which gives the null-aware change check.
            if (_loadWeight == value)
                return;
            _loadWeight = value;
            NotifyPropertyChanged("LoadWeight");
        }
    }
    private decimal? _loadDirtWeight;
    public decimal? LoadDirtWeight
    {
        get => _loadDirtWeight;
        set
        {
            if (_loadDirtWeight == value)
                return;
            _loadDirtWeight = value;
            NotifyPropertyChanged("LoadDirtWeight");
        }
    }
    private decimal? _loadCleanWeight;
    public decimal? LoadCleanWeight
    {
        get => _loadCleanWeight;
        set
        {
            if (_loadCleanWeight == value)
                return;
            _loadCleanWeight = value;
            NotifyPropertyChanged("LoadCleanWeight");
        }
    }
    /// <summary>
    /// Stored independently of the kernel and inshell figures that follow; the class does not check
    /// that the parts add up to this total.
    /// </summary>
    private decimal? _binNetWeight;
    public decimal? BinNetWeight
    {
        get => _binNetWeight;
        set
        {
            if (_binNetWeight == value)
                return;
            _binNetWeight = value;
            NotifyPropertyChanged("BinNetWeight");
        }
    }
    private decimal? _kernelBinNetWeight;
    public decimal? KernelBinNetWeight
    {
        get => _kernelBinNetWeight;
        set
        {
            if (_kernelBinNetWeight == value)
                return;
            _kernelBinNetWeight = value;
            NotifyPropertyChanged("KernelBinNetWeight");
        }
    }
    private decimal? _inshellBinNetWeight;
    public decimal? InshellBinNetWeight
    {
        get => _inshellBinNetWeight;
        set
        {
            if (_inshellBinNetWeight == value)
                return;
            _inshellBinNetWeight = value;
            NotifyPropertyChanged("InshellBinNetWeight");
        }
    }
    /// <summary>
    /// Separate from ActualEstKernelWeight; each is set on its own and neither is derived from the
    /// other here.
    /// </summary>
    private decimal? _actualKernelWeight;
    public decimal? ActualKernelWeight
    {
        get => _actualKernelWeight;
        set
        {
            if (_actualKernelWeight == value)
                return;
            _actualKernelWeight = value;
            NotifyPropertyChanged("ActualKernelWeight");
        }
    }
    private decimal? _actualEstKernelWeight;
    public decimal? ActualEstKernelWeight
    {
        get => _actualEstKernelWeight;
        set
        {
            if (_actualEstKernelWeight == value)
                return;
            _actualEstKernelWeight = value;
            NotifyPropertyChanged("ActualEstKernelWeight");
        }
    }
    /// <summary>
    /// Held as given; no ratio is computed from the weights in this class, so a change to a weight
    /// does not update it.
    /// </summary>
    private decimal? _turnout;
    public decimal? Turnout
    {
        get => _turnout;
        set
        {
            if (_turnout == value)
                return;
            _turnout = value;
            NotifyPropertyChanged("Turnout");
        }
    }
    /// <summary>
    /// Another independent nullable value; setting it never touches Turnout or the clean turnouts.
    /// </summary>
    private decimal? _turnoutWithEst;
    public decimal? TurnoutWithEst
    {
        get => _turnoutWithEst;
        set
        {
            if (_turnoutWithEst == value)
                return;
            _turnoutWithEst = value;
            NotifyPropertyChanged("TurnoutWithEst");
        }
    }
    private decimal? _cleanTurnout;
    public decimal? CleanTurnout
    {
        get => _cleanTurnout;
        set
        {
            if (_cleanTurnout == value)
                return;
            _cleanTurnout = value;
            NotifyPropertyChanged("CleanTurnout");
        }
    }
    private decimal? _actualEstCleanTurnout;
    public decimal? ActualEstCleanTurnout
    {
        get => _actualEstCleanTurnout;
        set
        {
            if (_actualEstCleanTurnout == value)
                return;
            _actualEstCleanTurnout = value;
            NotifyPropertyChanged("ActualEstCleanTurnout");
        }
    }
    /// <summary>
    /// Nullable like the other measurements; the value is stored as supplied, with no computation
    /// from runtime or weight here.
    /// </summary>
    private decimal? _lbsPerHour;
    public decimal? LbsPerHour
    {
        get => _lbsPerHour;
        set
        {
            if (_lbsPerHour == value)
                return;
            _lbsPerHour = value;
            NotifyPropertyChanged("LbsPerHour");
        }
    }
    /// <summary>
    /// The text fields below use ordinal, case-sensitive comparison, so "Smith" to "SMITH"
    /// notifies, while null to null does not.
    /// </summary>
    private string _growerName;
    public string GrowerName
    {
        get => _growerName;
        set
        {
            // string.Equals with two nulls returns true, so clearing an already null name raises
            // nothing.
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
    private string _staticVarietyDescription;
    public string StaticVarietyDescription
    {
        get => _staticVarietyDescription;
        set
        {
            if (string.Equals(_staticVarietyDescription, value, StringComparison.Ordinal))
                return;
            _staticVarietyDescription = value;
            NotifyPropertyChanged("StaticVarietyDescription");
        }
    }
    private string _handlerName;
    public string HandlerName
    {
        get => _handlerName;
        set
        {
            if (string.Equals(_handlerName, value, StringComparison.Ordinal))
                return;
            _handlerName = value;
            NotifyPropertyChanged("HandlerName");
        }
    }
    private string _preferredRunProductTypeDescription;
    public string PreferredRunProductTypeDescription
    {
        get => _preferredRunProductTypeDescription;
        set
        {
            if (string.Equals(_preferredRunProductTypeDescription, value, StringComparison.Ordinal))
                return;
            _preferredRunProductTypeDescription = value;
            NotifyPropertyChanged("PreferredRunProductTypeDescription");
        }
    }
    private string _farmingTypeDescription;
    public string FarmingTypeDescription
    {
        get => _farmingTypeDescription;
        set
        {
            if (string.Equals(_farmingTypeDescription, value, StringComparison.Ordinal))
                return;
            _farmingTypeDescription = value;
            NotifyPropertyChanged("FarmingTypeDescription");
        }
    }
    private string _runStatusDescription;
    public string RunStatusDescription
    {
        get => _runStatusDescription;
        set
        {
            if (string.Equals(_runStatusDescription, value, StringComparison.Ordinal))
                return;
            _runStatusDescription = value;
            NotifyPropertyChanged("RunStatusDescription");
        }
    }
    /// <summary>
    /// A bool starts as false, so setting false on a new object raises no notification.
    /// </summary>
    private bool _missingUSDAs;
    public bool MissingUSDAs
    {
        get => _missingUSDAs;
        set
        {
            if (_missingUSDAs == value)
                return;
            _missingUSDAs = value;
            NotifyPropertyChanged("MissingUSDAs");
        }
    }
    private bool _isValidated;
    public bool IsValidated
    {
        get => _isValidated;
        set
        {
            if (_isValidated == value)
                return;
            _isValidated = value;
            NotifyPropertyChanged("IsValidated");
        }
    }
    /// <summary>
    /// Required and non-nullable, unlike StopDTS; a new object starts at DateTimeOffset's default
    /// value until set.
    /// </summary>
    private DateTimeOffset _startDTS;
    public DateTimeOffset StartDTS
    {
        get => _startDTS;
        set
        {
            // Instant-based equality: 08:00+00:00 and 09:00+01:00 are equal, so the second
            // assignment keeps the first offset.
            if (_startDTS == value)
                return;
            _startDTS = value;
            NotifyPropertyChanged("StartDTS");
        }
    }
    /// <summary>
    /// Null while no stop time is supplied; the lifted comparison notifies on null to a time and
    /// back.
    /// </summary>
    private DateTimeOffset? _stopDTS;
    public DateTimeOffset? StopDTS
    {
        get => _stopDTS;
        set
        {
            if (_stopDTS == value)
                return;
            _stopDTS = value;
            NotifyPropertyChanged("StopDTS");
        }
    }
    /// <summary>
    /// Stored as given, not computed from StartDTS and StopDTS, so changing either time leaves this
    /// value as it was.
    /// </summary>
    private TimeSpan? _totalRuntime;
    public TimeSpan? TotalRuntime
    {
        get => _totalRuntime;
        set
        {
            if (_totalRuntime == value)
                return;
            _totalRuntime = value;
            NotifyPropertyChanged("TotalRuntime");
        }
    }
}
