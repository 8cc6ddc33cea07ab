/*
 * Holds the centre point for the stockpile map and the GPS loads to draw on it. Each setter stores
 * the value and calls NotifyPropertyChanged only when it differs from the stored one.
 */
using System.Collections.Generic;
using System;
using ZENLARIX.Models.Read.Loads;

namespace ZENLARIX.Models.Read.Areas;

/// <summary>
/// The loads to draw on the stockpile map and where to centre it.
/// </summary>
public class StockpileMapData : BaseModel
{
    private double _centerLatitude;
    public double CenterLatitude
    {
        get => _centerLatitude;
        set
        {
            // Plain double equality: NaN never equals itself, so assigning NaN again notifies each
            // time, and 0.0 and -0.0 count as equal.
            if (_centerLatitude == value)
                return;
            _centerLatitude = value;
            NotifyPropertyChanged("CenterLatitude");
        }
    }
    private double _centerLongitude;
    public double CenterLongitude
    {
        get => _centerLongitude;
        set
        {
            if (_centerLongitude == value)
                return;
            _centerLongitude = value;
            NotifyPropertyChanged("CenterLongitude");
        }
    }
    private List<GPSLoad> _loads;
    public List<GPSLoad> Loads
    {
        get => _loads;
        set
        {
            // Reference check: loads added to the current list raise nothing, so assign a new list
            // to signal a change.
            if (object.Equals(_loads, value))
                return;
            _loads = value;
            NotifyPropertyChanged("Loads");
        }
    }
}
