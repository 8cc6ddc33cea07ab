/*
 * Holds one registered device's IDs, its last-use time and an optional area, scale and run-output
 * product type, and reports each change through NotifyPropertyChanged. Every setter returns early
 * when the new value equals the stored one, so assigning the same value again raises no
 * notification.
 */
using System;

namespace ZENLARIX.Models.Read.Users;

/// <summary>
/// A device registered to use the system.
/// </summary>
public class Device : AuditableModel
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
    private int _typeID;
    public int TypeID
    {
        get => _typeID;
        set
        {
            if (_typeID == value)
                return;
            _typeID = value;
            NotifyPropertyChanged("TypeID");
        }
    }
    private DateTimeOffset _lastUse;
    public DateTimeOffset LastUse
    {
        get => _lastUse;
        set
        {
            // DateTimeOffset equality compares the instant, not the offset: 10:00+00:00 and
            // 05:00-05:00 are equal, so that assignment keeps the old offset and notifies nothing.
            if (_lastUse == value)
                return;
            _lastUse = value;
            NotifyPropertyChanged("LastUse");
        }
    }
    private int? _areaID;
    public int? AreaID
    {
        get => _areaID;
        set
        {
            // Nullable comparison treats null and null as equal, so the setter returns early,
            // while null and 0 are unequal and notify.
            if (_areaID == value)
                return;
            _areaID = value;
            NotifyPropertyChanged("AreaID");
        }
    }
    private int? _scaleID;
    public int? ScaleID
    {
        get => _scaleID;
        set
        {
            if (_scaleID == value)
                return;
            _scaleID = value;
            NotifyPropertyChanged("ScaleID");
        }
    }
    private ProductType? _runOutputProductTypeID;
    public ProductType? RunOutputProductTypeID
    {
        get => _runOutputProductTypeID;
        set
        {
            if (_runOutputProductTypeID == value)
                return;
            _runOutputProductTypeID = value;
            NotifyPropertyChanged("RunOutputProductTypeID");
        }
    }
}
