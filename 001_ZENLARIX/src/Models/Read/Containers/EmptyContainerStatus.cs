/*
 * Holds a summary of empty container movements per handler and site, and optionally per plant,
 * with every field raising change notification through the inherited NotifyPropertyChanged. Two
 * read-only values are computed from the stored fields: a display label that joins site and plant,
 * and a running balance over the five non-nullable amounts. Setters whose fields feed a computed
 * value announce that value as well as themselves, so bindings to the computed properties stay
 * current.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Models.Read.Containers;

public class EmptyContainerStatus : AuditableModel
{
    private int _handlerID;
    private string _handlerName;
    private InventoryContainerType _inventoryContainerTypeID;
    private int _siteID;
    private string _siteDescription;
    private int? _plantID;
    private string _plantDescription;
    private int _receivedAmount;
    private int _adjustedAmount;
    private int _returnedAmount;
    private int _transferredAmount;
    private int _usedAmount;

    public int HandlerID
    {
        get { return _handlerID; }
        set { if (_handlerID != value) { _handlerID = value; NotifyPropertyChanged(); } }
    }

    public string HandlerName
    {
        get { return _handlerName; }
        set { if (_handlerName != value) { _handlerName = value; NotifyPropertyChanged(); } }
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
        set { if (_siteDescription != value) { _siteDescription = value; NotifyPropertyChanged(nameof(SitePlantDisplayDescription)); NotifyPropertyChanged(); } }
    }

    public int? PlantID
    {
        get { return _plantID; }
        set { if (_plantID != value) { _plantID = value; NotifyPropertyChanged(nameof(SitePlantDisplayDescription)); NotifyPropertyChanged(); } }
    }

    public string PlantDescription
    {
        get { return _plantDescription; }
        set { if (_plantDescription != value) { _plantDescription = value; NotifyPropertyChanged(nameof(SitePlantDisplayDescription)); NotifyPropertyChanged(); } }
    }

    public string SitePlantDisplayDescription
    {
        // Appends the plant only when PlantID is set and non-zero. Site "North", PlantID 4 and
        // plant "Dock" give "North - Dock", while a null or 0 PlantID gives just "North". A null
        // PlantDescription with a non-zero PlantID still adds the separator, because string
        // concatenation treats null as empty.
        get { return SiteDescription + ((PlantID ?? 0) != 0 ? " - " + PlantDescription : ""); }
    }

    public int ReceivedAmount
    {
        get { return _receivedAmount; }
        set { if (_receivedAmount != value) { _receivedAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int AdjustedAmount
    {
        get { return _adjustedAmount; }
        set { if (_adjustedAmount != value) { _adjustedAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int ReturnedAmount
    {
        get { return _returnedAmount; }
        set { if (_returnedAmount != value) { _returnedAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int TransferredAmount
    {
        get { return _transferredAmount; }
        set { if (_transferredAmount != value) { _transferredAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int UsedAmount
    {
        get { return _usedAmount; }
        set { if (_usedAmount != value) { _usedAmount = value; NotifyPropertyChanged(nameof(TotalAmount)); NotifyPropertyChanged(); } }
    }

    public int TotalAmount
    {
        // Received, adjusted and transferred amounts add to the balance, while returned and used
        // amounts subtract from it. For example, 100 + 5 - 20 + 10 - 30 gives 65, and the result
        // can go negative.
        get { return ReceivedAmount + AdjustedAmount - ReturnedAmount + TransferredAmount - UsedAmount; }
    }
}
