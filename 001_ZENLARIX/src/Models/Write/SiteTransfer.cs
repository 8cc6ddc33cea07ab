/*
 * Holds one transfer between two sites for a crop year: the origin and destination, each as an id
 * plus description text, and optional departure and arrival times. Each setter skips unchanged
 * values and otherwise stores the value and notifies by property name. The ids and descriptions
 * are separate fields, so nothing here keeps a description matched to its id.
 */
using System;

namespace ZENLARIX.Models.Write;

/// <summary>
/// A transfer between sites to save.
/// </summary>
public class SiteTransfer : EditableModel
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
    /// <summary>
    /// Changing OriginalSiteID does not refresh this text, so the id and description must be set
    /// together to agree.
    /// </summary>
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
    /// <summary>
    /// The destination description pairs with DestinationSiteID in the same way: ordinal
    /// comparison, and no link to the id.
    /// </summary>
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
    /// <summary>
    /// Nullable, with null meaning no departure time. The lifted == treats two nulls as equal and
    /// compares two values by instant. So 10:00 +02:00 over 08:00 +00:00 is no change and keeps
    /// +00:00.
    /// </summary>
    private DateTimeOffset? _departureDTS;
    public DateTimeOffset? DepartureDTS
    {
        get => _departureDTS;
        set
        {
            if (_departureDTS == value)
                return;
            _departureDTS = value;
            NotifyPropertyChanged("DepartureDTS");
        }
    }
    /// <summary>
    /// Set independently of DepartureDTS; nothing here requires the arrival to follow the
    /// departure.
    /// </summary>
    private DateTimeOffset? _arrivalDTS;
    public DateTimeOffset? ArrivalDTS
    {
        get => _arrivalDTS;
        set
        {
            if (_arrivalDTS == value)
                return;
            _arrivalDTS = value;
            NotifyPropertyChanged("ArrivalDTS");
        }
    }
}
