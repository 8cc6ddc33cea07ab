/*
 * Holds a carrier as an Identification object together with direction flags, a nullable legacy key
 * and its own integer key. Each setter skips equal values and otherwise notifies with the
 * property's name.
 */
using System;
using ZENLARIX.Models.Read.Identities;

namespace ZENLARIX.Models.Read.Trucking;

/// <summary>
/// A carrier.
/// </summary>
public class Carrier : AuditableModel
{
    /// <summary>
    /// object.Equals lets null-to-null pass silently and defers to Identification's Equals
    /// otherwise.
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
    /// IsIncoming and IsOutgoing are independent flags. Both may be true, or both false, because
    /// nothing here ties one to the other.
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
    /// <summary>
    /// For a nullable int, null and 0 are different values. Setting 0 over null therefore notifies.
    /// </summary>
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
