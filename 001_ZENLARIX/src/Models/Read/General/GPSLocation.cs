/*
 * Holds a latitude and longitude and an optional accuracy. Each setter stores and notifies only
 * when the value differs from the stored one.
 */
using System;

namespace ZENLARIX.Models.Read.General;

/// <summary>
/// A GPS position; Accuracy is in metres when known.
/// </summary>
public class GPSLocation : BaseModel
{
    private double _latitude;
    public double Latitude
    {
        get => _latitude;
        set
        {
            // Double ==: NaN never equals itself, so repeated NaN assignments notify each time.
            if (_latitude == value)
                return;
            _latitude = value;
            NotifyPropertyChanged("Latitude");
        }
    }
    private double _longitude;
    public double Longitude
    {
        get => _longitude;
        set
        {
            if (_longitude == value)
                return;
            _longitude = value;
            NotifyPropertyChanged("Longitude");
        }
    }
    private double? _accuracy;
    public double? Accuracy
    {
        get => _accuracy;
        set
        {
            // Null means no accuracy given and differs from 0, so moving from null to 0 notifies.
            // Coordinates are not range-checked here.
            if (_accuracy == value)
                return;
            _accuracy = value;
            NotifyPropertyChanged("Accuracy");
        }
    }
}
