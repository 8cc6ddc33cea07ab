/*
 * Names a bulk and the truck, front trailer and rear trailer to assign to it, with each vehicle as
 * a nullable ID. The setters notify only on a change.
 */
using System;

namespace ZENLARIX.Models.Write.Bulk;

/// <summary>
/// Changes to the vehicles of a bulk.
/// </summary>
public class ModifyBulk : EditableModel
{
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
    private int? _truckID;
    public int? TruckID
    {
        get => _truckID;
        set
        {
            // null and 0 compare unequal, so setting either one over the other notifies.
            if (_truckID == value)
                return;
            _truckID = value;
            NotifyPropertyChanged("TruckID");
        }
    }
    private int? _frontTrailerID;
    public int? FrontTrailerID
    {
        get => _frontTrailerID;
        set
        {
            // The front and rear trailers are independent fields; the class does not stop the same
            // ID being given for both.
            if (_frontTrailerID == value)
                return;
            _frontTrailerID = value;
            NotifyPropertyChanged("FrontTrailerID");
        }
    }
    private int? _rearTrailerID;
    public int? RearTrailerID
    {
        get => _rearTrailerID;
        set
        {
            if (_rearTrailerID == value)
                return;
            _rearTrailerID = value;
            NotifyPropertyChanged("RearTrailerID");
        }
    }
}
