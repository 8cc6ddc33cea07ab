using System;

namespace ZENLARIX.Models.Read.Loads;

/// <summary>
/// A load placed on the stockpile map.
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
            if (object.Equals(_currentLoadLocation, value))
                return;
            _currentLoadLocation = value;
            NotifyPropertyChanged("CurrentLoadLocation");
        }
    }
}
