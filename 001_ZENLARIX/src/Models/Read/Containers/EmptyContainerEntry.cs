/*
 * Holds one empty-container ledger row for a handler, site and optional plant within a crop year.
 * Each field is exposed as a property that raises change notification through the inherited
 * NotifyPropertyChanged. The four nullable amount properties feed the computed TotalAmount, so
 * their setters also announce TotalAmount. Bound views can then refresh the derived value even
 * though it has no setter of its own.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Models.Read.Containers;

public class EmptyContainerEntry : AuditableModel
{
    private int _id;
    private int _cropYear;
    private int _handlerID;
    private InventoryContainerType _inventoryContainerTypeID;
    private int _siteID;
    private string _siteDescription;
    private int? _plantID;
    private string _plantDescription;
    private int? _receivedAmount;
    private int? _adjustedAmount;
    private int? _returnedAmount;
    private int? _transferredAmount;

    public int ID
    {
        get { return _id; }
        set { if (_id != value) { _id = value; NotifyPropertyChanged(); } }
    }

    public int CropYear
    {
        get { return _cropYear; }
        set { if (_cropYear != value) { _cropYear = value; NotifyPropertyChanged(); } }
    }

    public int HandlerID
    {
        get { return _handlerID; }
        set { if (_handlerID != value) { _handlerID = value; NotifyPropertyChanged(); } }
    }

    public InventoryContainerType InventoryContainerTypeID
    {
        get { return _inventoryContainerTypeID; }
        set { if (_inventoryContainerTypeID != value) { _inventoryContainerTypeID = value; NotifyPropertyChanged(); } }
    }

    public int SiteID
    {
        get { return _siteID; }
        set { if (_siteID != value) { _siteID = value; NotifyPropertyChanged(); } }
    }

    public string SiteDescription
    {
        get { return _siteDescription; }
        set { if (_siteDescription != value) { _siteDescription = value; NotifyPropertyChanged(); } }
    }

    public int? PlantID
    {
        get { return _plantID; }
        set { if (_plantID != value) { _plantID = value; NotifyPropertyChanged(); } }
    }

    public string PlantDescription
    {
        get { return _plantDescription; }
        set { if (_plantDescription != value) { _plantDescription = value; NotifyPropertyChanged(); } }
    }

    /// <summary>
    /// Each amount setter raises notification only when the value actually changes. It raises
    /// TotalAmount before its own name, since TotalAmount is read-only and has no backing field
    /// whose setter could signal a change.
    /// </summary>
    public int? ReceivedAmount
    {
        get { return _receivedAmount; }
        set { if (_receivedAmount != value) { _receivedAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int? AdjustedAmount
    {
        get { return _adjustedAmount; }
        set { if (_adjustedAmount != value) { _adjustedAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int? ReturnedAmount
    {
        get { return _returnedAmount; }
        set { if (_returnedAmount != value) { _returnedAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int? TransferredAmount
    {
        get { return _transferredAmount; }
        set { if (_transferredAmount != value) { _transferredAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int TotalAmount
    {
        // The null-coalescing chain returns the first amount that is set rather than a sum. With
        // Received null, Adjusted null and Returned 5, the lifted negation gives -5 and that is
        // the result. A null ReturnedAmount stays null under negation, so the chain moves on to
        // TransferredAmount, and if all four amounts are null the result is 0.
        get { return ReceivedAmount ?? AdjustedAmount ?? -ReturnedAmount ?? TransferredAmount ?? 0; }
    }
}
