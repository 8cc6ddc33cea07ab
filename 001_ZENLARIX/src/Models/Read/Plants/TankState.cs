/*
 * Holds the live state of one tank as used inside PlantState: door states, precleaner flow,
 * product states, the product, and several inactive flags. It derives from BaseModel, not
 * AuditableModel like the stored records. Each setter compares the new value with the stored one
 * and calls NotifyPropertyChanged only when they differ. PlantState.ApplyPartialStatePatch matches
 * tank states by ID and swaps whole objects; it never updates one property at a time.
 */
using System;
using ZENLARIX.Models.Read.Plants.TankControl;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// The live state of one tank: doors, flow and the product it holds.
/// </summary>
public class TankState : BaseModel
{
    /// <summary>
    /// The key PlantState.ApplyPartialStatePatch uses: a patched state with an ID already in the
    /// list replaces that entry, and any other ID is added to the end.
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
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private DoorState _top;
    public DoorState Top
    {
        get => _top;
        set
        {
            // object.Equals works for value and reference types alike: two nulls are equal, one
            // null is not, and otherwise the value's own Equals decides.
            if (object.Equals(_top, value))
                return;
            _top = value;
            NotifyPropertyChanged("Top");
        }
    }
    private DoorState _bottom;
    public DoorState Bottom
    {
        get => _bottom;
        set
        {
            if (object.Equals(_bottom, value))
                return;
            _bottom = value;
            NotifyPropertyChanged("Bottom");
        }
    }
    private PrecleanerFlowState _precleanerFlow;
    public PrecleanerFlowState PrecleanerFlow
    {
        get => _precleanerFlow;
        set
        {
            if (object.Equals(_precleanerFlow, value))
                return;
            _precleanerFlow = value;
            NotifyPropertyChanged("PrecleanerFlow");
        }
    }
    /// <summary>
    /// Kept apart from RunProductState; the two are set independently and may differ.
    /// </summary>
    private ProductState _precleanerProductState;
    public ProductState PrecleanerProductState
    {
        get => _precleanerProductState;
        set
        {
            if (object.Equals(_precleanerProductState, value))
                return;
            _precleanerProductState = value;
            NotifyPropertyChanged("PrecleanerProductState");
        }
    }
    private ProductState _runProductState;
    public ProductState RunProductState
    {
        get => _runProductState;
        set
        {
            if (object.Equals(_runProductState, value))
                return;
            _runProductState = value;
            NotifyPropertyChanged("RunProductState");
        }
    }
    private TankProduct _product;
    public TankProduct Product
    {
        get => _product;
        set
        {
            if (object.Equals(_product, value))
                return;
            _product = value;
            NotifyPropertyChanged("Product");
        }
    }
    /// <summary>
    /// A bool that starts as false; setting it to false on a new object raises nothing.
    /// </summary>
    private bool _isFutureTopDoorOpen;
    public bool IsFutureTopDoorOpen
    {
        get => _isFutureTopDoorOpen;
        set
        {
            if (_isFutureTopDoorOpen == value)
                return;
            _isFutureTopDoorOpen = value;
            NotifyPropertyChanged("IsFutureTopDoorOpen");
        }
    }
    /// <summary>
    /// Set independently of the door and system flags below; this class does not derive one flag
    /// from another.
    /// </summary>
    private bool _isInactive;
    public bool IsInactive
    {
        get => _isInactive;
        set
        {
            if (_isInactive == value)
                return;
            _isInactive = value;
            NotifyPropertyChanged("IsInactive");
        }
    }
    private bool _isTopDoorInactive;
    public bool IsTopDoorInactive
    {
        get => _isTopDoorInactive;
        set
        {
            if (_isTopDoorInactive == value)
                return;
            _isTopDoorInactive = value;
            NotifyPropertyChanged("IsTopDoorInactive");
        }
    }
    private bool _isBottomDoorInactive;
    public bool IsBottomDoorInactive
    {
        get => _isBottomDoorInactive;
        set
        {
            if (_isBottomDoorInactive == value)
                return;
            _isBottomDoorInactive = value;
            NotifyPropertyChanged("IsBottomDoorInactive");
        }
    }
    /// <summary>
    /// A separate flag from IsInactive; changing one does not change the other.
    /// </summary>
    private bool _isTCSystemInactive;
    public bool IsTCSystemInactive
    {
        get => _isTCSystemInactive;
        set
        {
            if (_isTCSystemInactive == value)
                return;
            _isTCSystemInactive = value;
            NotifyPropertyChanged("IsTCSystemInactive");
        }
    }
}
