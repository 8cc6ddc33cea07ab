/*
 * Describes a bin by numeric ID and display text, with grower name and optional net weight and
 * production time. Each setter compares, assigns, then raises the property's name, and does
 * nothing when the value is equal.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A recently produced bin.
/// </summary>
public class RecentBin : BaseModel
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
    /// <summary>
    /// DisplayID is a separate string from the numeric ID; setting one leaves the other untouched.
    /// </summary>
    private string _displayID;
    public string DisplayID
    {
        get => _displayID;
        set
        {
            if (string.Equals(_displayID, value, StringComparison.Ordinal))
                return;
            _displayID = value;
            NotifyPropertyChanged("DisplayID");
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
    private decimal? _netWeightLbs;
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            // Nullable decimal: null equals only null, and null versus 0 counts as a change, so a
            // cleared weight and a zero weight stay distinct.
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
    private DateTimeOffset? _productionDTS;
    public DateTimeOffset? ProductionDTS
    {
        get => _productionDTS;
        set
        {
            if (_productionDTS == value)
                return;
            _productionDTS = value;
            NotifyPropertyChanged("ProductionDTS");
        }
    }
}
