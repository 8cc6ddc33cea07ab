/*
 * Gathers what is needed to ship a bulk live: the site, crop year, handler and bulk as
 * non-nullable ints, with carrier, driver and truck as nullable IDs. The setters store a value and
 * notify only when it differs.
 */
using System;

namespace ZENLARIX.Models.Write.Bulk;

/// <summary>
/// A bulk shipped as soon as it is filled.
/// </summary>
public class LiveBulkShipment : EditableModel
{
    private int _siteID;
    public int SiteID
    {
        get => _siteID;
        set
        {
            if (_siteID == value)
                return;
            _siteID = value;
            NotifyPropertyChanged("SiteID");
        }
    }
    /// <summary>
    /// CropYear is a plain int with no range check, so any year, including 0, is stored.
    /// </summary>
    private int _cropYear;
    public int CropYear
    {
        get => _cropYear;
        set
        {
            if (_cropYear == value)
                return;
            _cropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }
    private int _handlerID;
    public int HandlerID
    {
        get => _handlerID;
        set
        {
            if (_handlerID == value)
                return;
            _handlerID = value;
            NotifyPropertyChanged("HandlerID");
        }
    }
    private int _bulkID;
    public int BulkID
    {
        get => _bulkID;
        set
        {
            if (_bulkID == value)
                return;
            _bulkID = value;
            NotifyPropertyChanged("BulkID");
        }
    }
    /// <summary>
    /// null compares unequal to 0 for these nullable IDs, so switching between null and 0 notifies.
    /// </summary>
    private int? _carrierID;
    public int? CarrierID
    {
        get => _carrierID;
        set
        {
            if (_carrierID == value)
                return;
            _carrierID = value;
            NotifyPropertyChanged("CarrierID");
        }
    }
    private int? _driverID;
    public int? DriverID
    {
        get => _driverID;
        set
        {
            if (_driverID == value)
                return;
            _driverID = value;
            NotifyPropertyChanged("DriverID");
        }
    }
    /// <summary>
    /// Each nullable ID is set on its own; nothing here ties the truck to the carrier or the
    /// driver.
    /// </summary>
    private int? _truckID;
    public int? TruckID
    {
        get => _truckID;
        set
        {
            if (_truckID == value)
                return;
            _truckID = value;
            NotifyPropertyChanged("TruckID");
        }
    }
}
