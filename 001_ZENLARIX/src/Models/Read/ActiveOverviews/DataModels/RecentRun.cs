/*
 * Describes a run by ID, grower and field names, an optional turnout figure and a required start
 * time. Setters raise PropertyChanged only when the new value differs.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A recent run.
/// </summary>
public class RecentRun : BaseModel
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
    private decimal? _turnout;
    public decimal? Turnout
    {
        get => _turnout;
        set
        {
            // Null turnout stays distinct from 0: going from null to 0 notifies, and decimal value
            // equality treats 0.5 and 0.50 as the same.
            if (_turnout == value)
                return;
            _turnout = value;
            NotifyPropertyChanged("Turnout");
        }
    }
    /// <summary>
    /// Not nullable: an unassigned start reads as default(DateTimeOffset), the minimum value, and
    /// setting that value first raises nothing.
    /// </summary>
    private DateTimeOffset _startDTS;
    public DateTimeOffset StartDTS
    {
        get => _startDTS;
        set
        {
            if (_startDTS == value)
                return;
            _startDTS = value;
            NotifyPropertyChanged("StartDTS");
        }
    }
}
