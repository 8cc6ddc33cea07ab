/*
 * Describes a shipment by ID and handler name with an optional net weight and loaded time; each
 * setter notifies only on a changed value.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A recent outbound shipment.
/// </summary>
public class RecentShipment : BaseModel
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
    private decimal? _netWeightLbs;
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            // Null weight equals only null; null to 0 is a change and notifies.
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
    private DateTimeOffset? _loadedDTS;
    public DateTimeOffset? LoadedDTS
    {
        get => _loadedDTS;
        set
        {
            // Offsets are ignored in the comparison, so one instant written two ways is no change.
            if (_loadedDTS == value)
                return;
            _loadedDTS = value;
            NotifyPropertyChanged("LoadedDTS");
        }
    }
}
