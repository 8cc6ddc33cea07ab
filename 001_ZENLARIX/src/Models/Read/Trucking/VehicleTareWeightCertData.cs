/*
 * Holds the text printed on a vehicle tare certificate: carrier and driver names, four plate
 * strings and where the vehicle was weighed. Unlike most models here it derives from BaseModel,
 * and all six members are strings compared ordinally before any notification.
 */
using System;

namespace ZENLARIX.Models.Read.Trucking;

/// <summary>
/// The printed details of a vehicle tare certificate.
/// </summary>
public class VehicleTareWeightCertData : BaseModel
{
    /// <summary>
    /// The carrier name is kept as plain text, not as a key. Later changes to the carrier's record
    /// therefore do not reach it.
    /// </summary>
    private string _carrierName;
    public string CarrierName
    {
        get => _carrierName;
        set
        {
            if (string.Equals(_carrierName, value, StringComparison.Ordinal))
                return;
            _carrierName = value;
            NotifyPropertyChanged("CarrierName");
        }
    }
    /// <summary>
    /// The driver name is likewise a copy of the text, not a link to a Driver.
    /// </summary>
    private string _driverName;
    public string DriverName
    {
        get => _driverName;
        set
        {
            if (string.Equals(_driverName, value, StringComparison.Ordinal))
                return;
            _driverName = value;
            NotifyPropertyChanged("DriverName");
        }
    }
    /// <summary>
    /// The plate is stored as text and compared ordinally, so a change of case alone counts as a
    /// change.
    /// </summary>
    private string _truckPlate;
    public string TruckPlate
    {
        get => _truckPlate;
        set
        {
            if (string.Equals(_truckPlate, value, StringComparison.Ordinal))
                return;
            _truckPlate = value;
            NotifyPropertyChanged("TruckPlate");
        }
    }
    /// <summary>
    /// FTrailerPlate and RTrailerPlate are separate strings, each with its own notification name.
    /// Null is accepted for either.
    /// </summary>
    private string _fTrailerPlate;
    public string FTrailerPlate
    {
        get => _fTrailerPlate;
        set
        {
            if (string.Equals(_fTrailerPlate, value, StringComparison.Ordinal))
                return;
            _fTrailerPlate = value;
            NotifyPropertyChanged("FTrailerPlate");
        }
    }
    private string _rTrailerPlate;
    public string RTrailerPlate
    {
        get => _rTrailerPlate;
        set
        {
            if (string.Equals(_rTrailerPlate, value, StringComparison.Ordinal))
                return;
            _rTrailerPlate = value;
            NotifyPropertyChanged("RTrailerPlate");
        }
    }
    /// <summary>
    /// WeighedAt is a string, not a date or a key, so nothing here parses or validates it.
    /// </summary>
    private string _weighedAt;
    public string WeighedAt
    {
        get => _weighedAt;
        set
        {
            if (string.Equals(_weighedAt, value, StringComparison.Ordinal))
                return;
            _weighedAt = value;
            NotifyPropertyChanged("WeighedAt");
        }
    }
}
