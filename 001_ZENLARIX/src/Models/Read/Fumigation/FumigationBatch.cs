/*
 * Describes one fumigation: identifier, crop year, fumigant, dosage, the area, row and column
 * treated, start and expiration times and a status. Each setter stores a value and calls
 * NotifyPropertyChanged only when it differs from the stored one. Nothing here links the fields to
 * each other: expiration is not derived from the start and the fumigant's DaysUntilExpiration, and
 * the location identifiers are not checked against each other.
 */
using System;

namespace ZENLARIX.Models.Read.Fumigation;

/// <summary>
/// A fumigation of a stockpile location.
/// </summary>
public class FumigationBatch : AuditableModel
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
    /// <summary>
    /// Only the identifier is held, not a Fumigant, so dosage units and defaults must be looked up
    /// separately by this value.
    /// </summary>
    private int _fumigantID;
    public int FumigantID
    {
        get => _fumigantID;
        set
        {
            if (_fumigantID == value)
                return;
            _fumigantID = value;
            NotifyPropertyChanged("FumigantID");
        }
    }
    /// <summary>
    /// Non-nullable, so an unset dosage reads as 0 rather than null, and 0 cannot be told apart
    /// from "not given".
    /// </summary>
    private decimal _dosage;
    public decimal Dosage
    {
        get => _dosage;
        set
        {
            if (_dosage == value)
                return;
            _dosage = value;
            NotifyPropertyChanged("Dosage");
        }
    }
    /// <summary>
    /// Area, row and column are kept as separate identifiers with no check that the row and column
    /// belong to this area.
    /// </summary>
    private int _areaID;
    public int AreaID
    {
        get => _areaID;
        set
        {
            if (_areaID == value)
                return;
            _areaID = value;
            NotifyPropertyChanged("AreaID");
        }
    }
    private int _areaRowID;
    public int AreaRowID
    {
        get => _areaRowID;
        set
        {
            if (_areaRowID == value)
                return;
            _areaRowID = value;
            NotifyPropertyChanged("AreaRowID");
        }
    }
    private int _areaColumnID;
    public int AreaColumnID
    {
        get => _areaColumnID;
        set
        {
            if (_areaColumnID == value)
                return;
            _areaColumnID = value;
            NotifyPropertyChanged("AreaColumnID");
        }
    }
    private DateTimeOffset _startDTS;
    public DateTimeOffset StartDTS
    {
        get => _startDTS;
        set
        {
            // DateTimeOffset equality compares instants, so the same moment in another offset is
            // ignored and the old offset is kept.
            if (_startDTS == value)
                return;
            _startDTS = value;
            NotifyPropertyChanged("StartDTS");
        }
    }
    private DateTimeOffset _expirationDTS;
    public DateTimeOffset ExpirationDTS
    {
        get => _expirationDTS;
        set
        {
            // Not checked against StartDTS; an expiration before the start is stored as given.
            if (_expirationDTS == value)
                return;
            _expirationDTS = value;
            NotifyPropertyChanged("ExpirationDTS");
        }
    }
    private FumigationStatus _fumigationStatus;
    public FumigationStatus FumigationStatus
    {
        get => _fumigationStatus;
        set
        {
            if (_fumigationStatus == value)
                return;
            _fumigationStatus = value;
            NotifyPropertyChanged("FumigationStatus");
        }
    }
}
