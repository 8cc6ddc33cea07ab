/*
 * Holds one removed tank assignment: the load and tank it joined and when it was removed. Each
 * setter returns early when the new value equals the stored one, so NotifyPropertyChanged runs
 * only on a real change.
 */
using System;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// A tank assignment that was removed.
/// </summary>
public class DeletedTankAssignment : AuditableModel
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
    private int _tankID;
    public int TankID
    {
        get => _tankID;
        set
        {
            if (_tankID == value)
                return;
            _tankID = value;
            NotifyPropertyChanged("TankID");
        }
    }
    private DateTimeOffset _deletedDTS;
    public DateTimeOffset DeletedDTS
    {
        get => _deletedDTS;
        set
        {
            // DateTimeOffset equality compares instants, not offsets, so 10:00+00:00 and
            // 12:00+02:00 count as equal and the second value is never stored.
            if (_deletedDTS == value)
                return;
            _deletedDTS = value;
            NotifyPropertyChanged("DeletedDTS");
        }
    }
}
