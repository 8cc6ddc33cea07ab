/*
 * Holds a driver as an Identification object plus a licence number, an optional current photo key,
 * an optional carrier key, direction flags, a legacy key and an integer key. All setters share one
 * pattern: compare with the stored value, return early if equal, otherwise store and notify by
 * name.
 */
using System;
using ZENLARIX.Models.Read.Identities;

namespace ZENLARIX.Models.Read.Trucking;

/// <summary>
/// A driver.
/// </summary>
public class Driver : AuditableModel
{
    /// <summary>
    /// Two nulls count as equal here. Any other pair is judged by Identification's Equals.
    /// </summary>
    private Identification _identification;
    public Identification Identification
    {
        get => _identification;
        set
        {
            if (object.Equals(_identification, value))
                return;
            _identification = value;
            NotifyPropertyChanged("Identification");
        }
    }
    /// <summary>
    /// The licence number is compared ordinally, so "ab123" and "AB123" are different values.
    /// </summary>
    private string _driversLicenseNumber;
    public string DriversLicenseNumber
    {
        get => _driversLicenseNumber;
        set
        {
            if (string.Equals(_driversLicenseNumber, value, StringComparison.Ordinal))
                return;
            _driversLicenseNumber = value;
            NotifyPropertyChanged("DriversLicenseNumber");
        }
    }
    /// <summary>
    /// Null and 0 are different values for this nullable key, so switching between them notifies.
    /// </summary>
    private int? _currentDriverPhotoID;
    public int? CurrentDriverPhotoID
    {
        get => _currentDriverPhotoID;
        set
        {
            if (_currentDriverPhotoID == value)
                return;
            _currentDriverPhotoID = value;
            NotifyPropertyChanged("CurrentDriverPhotoID");
        }
    }
    /// <summary>
    /// Only a key is held here, not a Carrier object. Changing it does not touch any carrier model.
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
    /// <summary>
    /// The direction flags are set independently of each other.
    /// </summary>
    private bool _isIncoming;
    public bool IsIncoming
    {
        get => _isIncoming;
        set
        {
            if (_isIncoming == value)
                return;
            _isIncoming = value;
            NotifyPropertyChanged("IsIncoming");
        }
    }
    private bool _isOutgoing;
    public bool IsOutgoing
    {
        get => _isOutgoing;
        set
        {
            if (_isOutgoing == value)
                return;
            _isOutgoing = value;
            NotifyPropertyChanged("IsOutgoing");
        }
    }
    private int? _legacyID;
    public int? LegacyID
    {
        get => _legacyID;
        set
        {
            if (_legacyID == value)
                return;
            _legacyID = value;
            NotifyPropertyChanged("LegacyID");
        }
    }
    /// <summary>
    /// ID is declared last here but behaves like every other setter.
    /// </summary>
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
}
