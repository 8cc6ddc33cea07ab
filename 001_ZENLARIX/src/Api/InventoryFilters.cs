/*
 * Holds inventory search criteria. Every scalar criterion is nullable, so a caller can leave any
 * of them unset, and several are typed as model enums rather than ints. InventoryIDs has no
 * initializer, so it stays null until a caller assigns a list.
 */
using System.Collections.Generic;

using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class InventoryFilters
  {
    public List<int> InventoryIDs { get; set; }
    public InventoryContainerType? InventoryContainerTypeID { get; set; }
    public int? HandlerID { get; set; }
    public int? GrowerID { get; set; }
    public int? FieldID { get; set; }
    public int? StaticVarietyID { get; set; }
    public ProductType? ProductTypeID { get; set; }
    public FarmingType? FarmingTypeID { get; set; }
    public int? SiteID { get; set; }
    public int? PlantID { get; set; }
    public int? CropYear { get; set; }
    public int? ContractID { get; set; }
    public int? RunID { get; set; }
    public int? USDACertificateID { get; set; }
    /// <summary>
    /// HasUSDACertificate is a three-state flag, separate from the specific USDACertificateID above
    /// it.
    /// </summary>
    public bool? HasUSDACertificate { get; set; }
    public bool? HasShipped { get; set; }
    public bool? AvailableForShipping { get; set; }
    public bool? AvailableForFurtherProcessing { get; set; }
    public bool? IsHash { get; set; }
  }
}
