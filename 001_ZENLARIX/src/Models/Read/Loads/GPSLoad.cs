/*
 * Carries one load for placing on a map: its ID, its row and column sequence in an area, a GPS
 * latitude, longitude, accuracy and colour, its current load location, and the grower, field,
 * variety, product type and net weight shown with it. It also carries figures for the load's
 * stockpile lot (load count, total weight, last fumigation time and fumigation status), held as
 * plain values rather than computed here. Every setter returns early on an equal value, otherwise
 * stores it and calls the inherited NotifyPropertyChanged with the property's name. It derives
 * from BaseModel, not AuditableModel.
 */
using System;

namespace ZENLARIX.Models.Read.Loads;

/// <summary>
/// A load placed on the stockpile map, with what the map's popup shows of it and of its stockpile lot.
/// </summary>
public class GPSLoad : BaseModel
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
    private int _areaRowSequenceNumber;
    public int AreaRowSequenceNumber
    {
        get => _areaRowSequenceNumber;
        set
        {
            if (_areaRowSequenceNumber == value)
                return;
            _areaRowSequenceNumber = value;
            NotifyPropertyChanged("AreaRowSequenceNumber");
        }
    }
    private int _areaColumnSequenceNumber;
    public int AreaColumnSequenceNumber
    {
        get => _areaColumnSequenceNumber;
        set
        {
            if (_areaColumnSequenceNumber == value)
                return;
            _areaColumnSequenceNumber = value;
            NotifyPropertyChanged("AreaColumnSequenceNumber");
        }
    }
    private double _gPSMapLatitude;
    public double GPSMapLatitude
    {
        get => _gPSMapLatitude;
        set
        {
            // Double equality is exact: a position moved by the last bit counts as a change, and
            // NaN never equals itself, so assigning NaN raises a notice every time, even when NaN
            // is already stored.
            if (_gPSMapLatitude == value)
                return;
            _gPSMapLatitude = value;
            NotifyPropertyChanged("GPSMapLatitude");
        }
    }
    private double _gPSMapLongitude;
    public double GPSMapLongitude
    {
        get => _gPSMapLongitude;
        set
        {
            // Same exact double comparison as latitude; 0.0 and -0.0 compare equal, so switching
            // between them raises nothing.
            if (_gPSMapLongitude == value)
                return;
            _gPSMapLongitude = value;
            NotifyPropertyChanged("GPSMapLongitude");
        }
    }
    private double _gPSMapAccuracy;
    public double GPSMapAccuracy
    {
        get => _gPSMapAccuracy;
        set
        {
            // Accuracy is stored as given; nothing here checks its range or sign or uses it to
            // adjust the position.
            if (_gPSMapAccuracy == value)
                return;
            _gPSMapAccuracy = value;
            NotifyPropertyChanged("GPSMapAccuracy");
        }
    }
    private string _gPSMapColor;
    public string GPSMapColor
    {
        get => _gPSMapColor;
        set
        {
            // The colour is a string compared ordinally, so "#FF0000" and "#ff0000" count as
            // different and switching between them raises a notice.
            if (string.Equals(_gPSMapColor, value, StringComparison.Ordinal))
                return;
            _gPSMapColor = value;
            NotifyPropertyChanged("GPSMapColor");
        }
    }
    private LoadLocation _currentLoadLocation;
    public LoadLocation CurrentLoadLocation
    {
        get => _currentLoadLocation;
        set
        {
            // object.Equals is true for two nulls and otherwise uses LoadLocation's Equals;
            // changes inside the current location object raise nothing here.
            if (object.Equals(_currentLoadLocation, value))
                return;
            _currentLoadLocation = value;
            NotifyPropertyChanged("CurrentLoadLocation");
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
    private decimal? _netWeightLbs;
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            // A null net weight stays null rather than 0; decimal equality ignores scale, so
            // 2500.0 over 2500.00 raises nothing.
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
    private int _stockpileLotLoadCount;
    public int StockpileLotLoadCount
    {
        get => _stockpileLotLoadCount;
        set
        {
            // The lot's count and total weight are stored apart from this load's own weight;
            // nothing here sums or checks them against each other.
            if (_stockpileLotLoadCount == value)
                return;
            _stockpileLotLoadCount = value;
            NotifyPropertyChanged("StockpileLotLoadCount");
        }
    }
    private decimal? _stockpileLotTotalLoadWeight;
    public decimal? StockpileLotTotalLoadWeight
    {
        get => _stockpileLotTotalLoadWeight;
        set
        {
            if (_stockpileLotTotalLoadWeight == value)
                return;
            _stockpileLotTotalLoadWeight = value;
            NotifyPropertyChanged("StockpileLotTotalLoadWeight");
        }
    }
    private DateTimeOffset? _stockpileLotLastFumigatedDTS;
    public DateTimeOffset? StockpileLotLastFumigatedDTS
    {
        get => _stockpileLotLastFumigatedDTS;
        set
        {
            // DateTimeOffset equality compares instants, so the same fumigation moment given with
            // another offset raises nothing and keeps the old offset.
            if (_stockpileLotLastFumigatedDTS == value)
                return;
            _stockpileLotLastFumigatedDTS = value;
            NotifyPropertyChanged("StockpileLotLastFumigatedDTS");
        }
    }
    private string _stockpileLotFumigationStatusDescription;
    public string StockpileLotFumigationStatusDescription
    {
        get => _stockpileLotFumigationStatusDescription;
        set
        {
            // The status text is set beside the fumigation time; nothing here keeps the two in
            // step.
            if (string.Equals(_stockpileLotFumigationStatusDescription, value, StringComparison.Ordinal))
                return;
            _stockpileLotFumigationStatusDescription = value;
            NotifyPropertyChanged("StockpileLotFumigationStatusDescription");
        }
    }
}
