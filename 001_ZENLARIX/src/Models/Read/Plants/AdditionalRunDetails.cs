/*
 * Summarises one run for a list: grower, field, variety, turnout with its colour status, run
 * status and description, preferred product type, bin count, total load and meat weights, and the
 * run's runtimes. Stored properties raise a change notice through the inherited
 * NotifyPropertyChanged when their value differs. StartDTS and EndDTS are not stored but computed
 * from Runtimes on each read, and this class raises no notice for them, so a bound view sees new
 * times only when it reads them again.
 */
using System.Collections.Generic;
using System;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// Summary of a run for the run list.
/// </summary>
public class AdditionalRunDetails : AuditableModel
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
    private decimal _turnout;
    public decimal Turnout
    {
        get => _turnout;
        set
        {
            // Turnout is stored as given, not computed here from the meat and load totals;
            // TurnoutColor is likewise set separately.
            if (_turnout == value)
                return;
            _turnout = value;
            NotifyPropertyChanged("Turnout");
        }
    }
    private List<Runtime> _runtimes;
    public List<Runtime> Runtimes
    {
        get => _runtimes;
        set
        {
            // Runtimes compares by list reference, so adding a runtime to the current list raises
            // no notice and leaves StartDTS and EndDTS unannounced; assigning a new list raises
            // Runtimes.
            if (object.Equals(_runtimes, value))
                return;
            _runtimes = value;
            NotifyPropertyChanged("Runtimes");
        }
    }
    private RunStatus _runStatus;
    public RunStatus RunStatus
    {
        get => _runStatus;
        set
        {
            // RunStatus and RunStatusDescription are set separately; nothing here keeps the text
            // in step with the enum.
            if (_runStatus == value)
                return;
            _runStatus = value;
            NotifyPropertyChanged("RunStatus");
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
    private ProductType _preferredRunProductTypeID;
    public ProductType PreferredRunProductTypeID
    {
        get => _preferredRunProductTypeID;
        set
        {
            // PreferredRunProductTypeID is a non-nullable enum, unlike the nullable product type
            // on the inventory detail subset, so it always holds some value, zero by default.
            if (_preferredRunProductTypeID == value)
                return;
            _preferredRunProductTypeID = value;
            NotifyPropertyChanged("PreferredRunProductTypeID");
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
    // A run's times are those of its runtimes, as on its twins Run and RunValidation.
    public DateTimeOffset StartDTS => Runtimes.Select(f => f.StartDTS).Min();
    /// <summary>
    /// EndDTS is null while any runtime has no end; otherwise it is the latest end, e.g. ends at
    /// 10:00 and 12:30 give 12:30. With no runtimes DefaultIfEmpty supplies one null and Max
    /// returns null, whereas StartDTS above calls Min on an empty sequence of non-nullable times,
    /// which throws; a null Runtimes makes both throw.
    /// </summary>
    public DateTimeOffset? EndDTS => Runtimes.Any(f => !f.EndDTS.HasValue) ? null : Runtimes.Select(f => f.EndDTS).DefaultIfEmpty().Max();
    private decimal _totalLoadWeightLbs;
    public decimal TotalLoadWeightLbs
    {
        get => _totalLoadWeightLbs;
        set
        {
            if (_totalLoadWeightLbs == value)
                return;
            _totalLoadWeightLbs = value;
            NotifyPropertyChanged("TotalLoadWeightLbs");
        }
    }
    private decimal _totalMeatWeightLbs;
    public decimal TotalMeatWeightLbs
    {
        get => _totalMeatWeightLbs;
        set
        {
            // The two totals are stored as given; decimal equality ignores scale, so 100.0 over
            // 100.00 raises nothing.
            if (_totalMeatWeightLbs == value)
                return;
            _totalMeatWeightLbs = value;
            NotifyPropertyChanged("TotalMeatWeightLbs");
        }
    }
    private PercentagePrecisionColorStatus _turnoutColor;
    public PercentagePrecisionColorStatus TurnoutColor
    {
        get => _turnoutColor;
        set
        {
            if (_turnoutColor == value)
                return;
            _turnoutColor = value;
            NotifyPropertyChanged("TurnoutColor");
        }
    }
}
