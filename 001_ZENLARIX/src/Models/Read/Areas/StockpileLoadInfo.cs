/*
 * Describes one load at a stockpile location: identifier, handler name, GPS flag, arrival time and
 * optional net weight. Each setter stores and notifies only when the value changes.
 */
using System;

namespace ZENLARIX.Models.Read.Areas;

/// <summary>
/// A load at a stockpile location.
/// </summary>
public class StockpileLoadInfo : BaseModel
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
    private bool _hasGPSLocation;
    public bool HasGPSLocation
    {
        get => _hasGPSLocation;
        set
        {
            // A flag only; no coordinates are stored on this model.
            if (_hasGPSLocation == value)
                return;
            _hasGPSLocation = value;
            NotifyPropertyChanged("HasGPSLocation");
        }
    }
    /// <summary>
    /// A DateTime, not the DateTimeOffset used by other models here. Its == compares ticks and
    /// ignores Kind, so the same clock value marked Utc or Local counts as equal and does not
    /// notify.
    /// </summary>
    private DateTime _inDTS;
    public DateTime InDTS
    {
        get => _inDTS;
        set
        {
            if (_inDTS == value)
                return;
            _inDTS = value;
            NotifyPropertyChanged("InDTS");
        }
    }
    private decimal? _netWeightLbs;
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            // Null and 0 differ, so a first weight of 0 notifies; 2500.0 and 2500.00 compare equal
            // and do not.
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
}
