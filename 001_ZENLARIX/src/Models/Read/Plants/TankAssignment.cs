/*
 * Holds one placement of a load in a tank for a run, with the loading start and optional end and
 * the Tank object itself. Setters return early on equal values and otherwise store and notify.
 */
using System;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// A load placed in a tank.
/// </summary>
public class TankAssignment : AuditableModel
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
    private int _loadID;
    public int LoadID
    {
        get => _loadID;
        set
        {
            if (_loadID == value)
                return;
            _loadID = value;
            NotifyPropertyChanged("LoadID");
        }
    }
    private int _runID;
    public int RunID
    {
        get => _runID;
        set
        {
            if (_runID == value)
                return;
            _runID = value;
            NotifyPropertyChanged("RunID");
        }
    }
    private DateTimeOffset _loadingStartDTS;
    public DateTimeOffset LoadingStartDTS
    {
        get => _loadingStartDTS;
        set
        {
            if (_loadingStartDTS == value)
                return;
            _loadingStartDTS = value;
            NotifyPropertyChanged("LoadingStartDTS");
        }
    }
    /// <summary>
    /// Null while no loading end is set; the lifted comparison notifies when it moves between null
    /// and a time.
    /// </summary>
    private DateTimeOffset? _loadingEndDTS;
    public DateTimeOffset? LoadingEndDTS
    {
        get => _loadingEndDTS;
        set
        {
            if (_loadingEndDTS == value)
                return;
            _loadingEndDTS = value;
            NotifyPropertyChanged("LoadingEndDTS");
        }
    }
    private Tank _tank;
    /// <summary>
    /// Holds the whole Tank object as well as its plain IDs; this class does not keep the two
    /// consistent with each other.
    /// </summary>
    public Tank Tank
    {
        get => _tank;
        set
        {
            // object.Equals treats two nulls as equal and otherwise calls Tank's Equals; Tank
            // declares no override, so two separate objects with the same data still count as a
            // change.
            if (object.Equals(_tank, value))
                return;
            _tank = value;
            NotifyPropertyChanged("Tank");
        }
    }
}
