/*
 * Carries an inventory ID, a crop year, a nullable shipment-loaded time and a nullable manual-load
 * flag, so an unknown value stays distinct from false or from any time. It derives from BaseModel
 * and adds no validation. Each setter only assigns and raises notification when the value really
 * changes.
 */
using ZENLARIX.Models.Write;

namespace ZENLARIX.Models.Write.Inventories
{
  public class InventoryValidationStatus: BaseModel
  {
    #region Instance Variables

    private int _inventoryID;
    private System.Nullable<System.DateTimeOffset> _shipmentLoadedDTS;
    private System.Nullable<bool> _isShipmentLoadedManually;
    private int _cropYear;

    #endregion Instance Variables

    #region Instance Methods

    #region Property Accesors (internal)

    public int InventoryID
    {
      get
      {
        return _inventoryID;
      }
      set
      {
        if (_inventoryID == value) return;

        _inventoryID = value;
        NotifyPropertyChanged(nameof(InventoryID));
      }
    }

    public System.Nullable<System.DateTimeOffset> ShipmentLoadedDTS
    {
      get
      {
        return _shipmentLoadedDTS;
      }
      set
      {
        // The static Equals call compares boxed values, so null against null counts as equal, and
        // setting the same time twice notifies only the first time.
        if (System.Nullable<System.DateTimeOffset>.Equals(_shipmentLoadedDTS, value)) return;

        _shipmentLoadedDTS = value;
        NotifyPropertyChanged(nameof(ShipmentLoadedDTS));
      }
    }

    public System.Nullable<bool> IsShipmentLoadedManually
    {
      get
      {
        return _isShipmentLoadedManually;
      }
      set
      {
        if (System.Nullable<bool>.Equals(_isShipmentLoadedManually, value)) return;

        _isShipmentLoadedManually = value;
        NotifyPropertyChanged(nameof(IsShipmentLoadedManually));
      }
    }

    public int CropYear
    {
      get
      {
        return _cropYear;
      }
      set
      {
        if (_cropYear == value) return;

        _cropYear = value;
        NotifyPropertyChanged(nameof(CropYear));
      }
    }

    #endregion Property Accesors (internal)

    #endregion Instance Methods
  }
}
