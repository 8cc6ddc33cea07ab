/*
 * Describes one load by ID, identifier text and grower name, with an optional net weight and
 * delivery time. Each setter returns early on an equal value, so an event fires only when the
 * stored value actually changes.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A recently received load.
/// </summary>
public class RecentLoads : BaseModel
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
    private string _loadIdentifier;
    public string LoadIdentifier
    {
        get => _loadIdentifier;
        set
        {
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
    private decimal? _netWeightLbs;
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            // Null and 0 differ here: moving from null to 0 raises NetWeightLbs, while 2.50 to 2.5
            // raises nothing since decimal compares values.
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
    private DateTimeOffset? _deliveryDateTime;
    public DateTimeOffset? DeliveryDateTime
    {
        get => _deliveryDateTime;
        set
        {
            // Compared by instant; the same moment with another offset counts as equal, and null
            // equals only null.
            if (_deliveryDateTime == value)
                return;
            _deliveryDateTime = value;
            NotifyPropertyChanged("DeliveryDateTime");
        }
    }
}
