/*
 * Records a transfer between two sites for a crop year: the origin and destination site IDs, their
 * descriptions, and optional departure and arrival times. It inherits AuditableModel and uses the
 * same guarded setter as the other models, notifying by property name only when a value really
 * changes. Each site's ID and description are stored independently, so setting OriginalSiteID
 * leaves OriginalSiteDescription untouched.
 */
using System;

namespace ZENLARIX.Models.Read;

public class SiteTransfer : AuditableModel
{
    private int _id;

    public int ID
    {
        get => _id;
        set
        {
            if (_id == value)
                return;
            _id = value;
            NotifyPropertyChanged("ID");
        }
    }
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
    private int _originalSiteID;
    public int OriginalSiteID
    {
        get => _originalSiteID;
        set
        {
            if (_originalSiteID == value)
                return;
            _originalSiteID = value;
            NotifyPropertyChanged("OriginalSiteID");
        }
    }
    private string _originalSiteDescription;
    public string OriginalSiteDescription
    {
        get => _originalSiteDescription;
        set
        {
            if (string.Equals(_originalSiteDescription, value, StringComparison.Ordinal))
                return;
            _originalSiteDescription = value;
            NotifyPropertyChanged("OriginalSiteDescription");
        }
    }
    private int _destinationSiteID;
    public int DestinationSiteID
    {
        get => _destinationSiteID;
        set
        {
            if (_destinationSiteID == value)
                return;
            _destinationSiteID = value;
            NotifyPropertyChanged("DestinationSiteID");
        }
    }
    private string _destinationSiteDescription;
    public string DestinationSiteDescription
    {
        get => _destinationSiteDescription;
        set
        {
            if (string.Equals(_destinationSiteDescription, value, StringComparison.Ordinal))
                return;
            _destinationSiteDescription = value;
            NotifyPropertyChanged("DestinationSiteDescription");
        }
    }
    private DateTimeOffset? _departureDTS;
    public DateTimeOffset? DepartureDTS
    {
        get => _departureDTS;
        set
        {
            // Nullable.Equals on DateTimeOffset compares instants in UTC and ignores the offset.
            // Replacing 08:00+00:00 with 10:00+02:00 is treated as no change, so the field keeps
            // the +00:00 offset and nothing is notified.
            if (Nullable.Equals(_departureDTS, value))
                return;
            _departureDTS = value;
            NotifyPropertyChanged("DepartureDTS");
        }
    }
    private DateTimeOffset? _arrivalDTS;
    public DateTimeOffset? ArrivalDTS
    {
        get => _arrivalDTS;
        set
        {
            // A null ArrivalDTS may sit beside a set DepartureDTS. Nothing here orders the two
            // times or requires arrival to come after departure.
            if (Nullable.Equals(_arrivalDTS, value))
                return;
            _arrivalDTS = value;
            NotifyPropertyChanged("ArrivalDTS");
        }
    }
}
