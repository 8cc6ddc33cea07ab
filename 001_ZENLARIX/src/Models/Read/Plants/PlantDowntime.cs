/*
 * Holds one stop record for a plant in a crop year: which parts were down, the reason ID,
 * free-text details and the start and optional end times. Each setter compares before storing and
 * calls NotifyPropertyChanged only on a real change.
 */
using System;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// A stop of a plant or its precleaner.
/// </summary>
public class PlantDowntime : AuditableModel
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
    private int _plantID;
    public int PlantID
    {
        get => _plantID;
        set
        {
            if (_plantID == value)
                return;
            _plantID = value;
            NotifyPropertyChanged("PlantID");
        }
    }
    /// <summary>
    /// Set independently of IsPlantDown; the class lets both flags be true, or both false,
    /// together.
    /// </summary>
    private bool _isPrecleanerDown;
    public bool IsPrecleanerDown
    {
        get => _isPrecleanerDown;
        set
        {
            if (_isPrecleanerDown == value)
                return;
            _isPrecleanerDown = value;
            NotifyPropertyChanged("IsPrecleanerDown");
        }
    }
    private bool _isPlantDown;
    public bool IsPlantDown
    {
        get => _isPlantDown;
        set
        {
            if (_isPlantDown == value)
                return;
            _isPlantDown = value;
            NotifyPropertyChanged("IsPlantDown");
        }
    }
    /// <summary>
    /// A plain int with no reason object attached; it starts at 0 until set.
    /// </summary>
    private int _downtimeReasonID;
    public int DowntimeReasonID
    {
        get => _downtimeReasonID;
        set
        {
            if (_downtimeReasonID == value)
                return;
            _downtimeReasonID = value;
            NotifyPropertyChanged("DowntimeReasonID");
        }
    }
    /// <summary>
    /// Non-nullable, so a record always has a start, defaulting to DateTimeOffset's default until
    /// assigned.
    /// </summary>
    private System.DateTimeOffset _startDTS;
    public System.DateTimeOffset StartDTS
    {
        get => _startDTS;
        set
        {
            // Equality compares instants, so the same moment given with another offset does not
            // replace the stored value.
            if (_startDTS == value)
                return;
            _startDTS = value;
            NotifyPropertyChanged("StartDTS");
        }
    }
    /// <summary>
    /// Null marks a downtime with no end set; setting a time, or clearing it back to null,
    /// notifies.
    /// </summary>
    private System.DateTimeOffset? _endDTS;
    public System.DateTimeOffset? EndDTS
    {
        get => _endDTS;
        set
        {
            if (_endDTS == value)
                return;
            _endDTS = value;
            NotifyPropertyChanged("EndDTS");
        }
    }
    /// <summary>
    /// Free text compared ordinally; null to null raises nothing, while null to an empty string
    /// does notify.
    /// </summary>
    private string _downtimeReasonDetails;
    public string DowntimeReasonDetails
    {
        get => _downtimeReasonDetails;
        set
        {
            if (string.Equals(_downtimeReasonDetails, value, StringComparison.Ordinal))
                return;
            _downtimeReasonDetails = value;
            NotifyPropertyChanged("DowntimeReasonDetails");
        }
    }
}
