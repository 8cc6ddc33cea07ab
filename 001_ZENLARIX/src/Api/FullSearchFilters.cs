/*
 * Three option bags hold the full-search criteria for inventory, loads and runs, and a new
 * instance of each is ready to use as built: every collection starts as an empty list and every
 * option object is already constructed. Boolean IsFilteringBy flags sit beside id collections with
 * matching names, such as IsFilteringByVariety and Varieties. Crop year filtering and the status
 * Show flags start on, while the other IsFilteringBy flags start off, so a default instance
 * selects on crop year and status only.
 */
using System.Collections.Generic;

using ZENLARIX.Models;
using ZENLARIX.Utilities;

namespace ZENLARIX.Api
{
  public class FullSearchInventoryFilters
  {
    public bool IsFilteringByGrower { get; set; } = false;
    public bool IsFilteringByVariety { get; set; } = false;
    public bool IsFilteringByHandler { get; set; } = false;
    public bool IsFilteringByProductType { get; set; } = false;
    public bool IsFilteringByFarmingType { get; set; } = false;
    public bool IsFilteringByInventoryContainerType { get; set; } = false;
    public bool IsFilteringByLocation { get; set; } = false;
    public ICollection<int> Varieties { get; set; } = new List<int>();
    public ICollection<int> ProductTypes { get; set; } = new List<int>();
    public ICollection<int> FarmingTypes { get; set; } = new List<int>();
    public ICollection<int> Handlers { get; set; } = new List<int>();
    public ICollection<int> InventoryContainerTypes { get; set; } = new List<int>();
    public ICollection<int> CropYears { get; set; } = new List<int>();
    /// <summary>
    /// Unlike the other IsFilteringBy flags, crop year filtering defaults to true, so a new
    /// instance has the flag on while CropYears is still an empty list.
    /// </summary>
    public bool IsFilteringByCropYear { get; set; } = true;
    /// <summary>
    /// All four shipping-state Show flags default to true, so a new instance starts with every
    /// shipping state selected.
    /// </summary>
    public bool ShowUnshippedInventory { get; set; } = true;
    public bool ShowAwaitingLoadingInventory { get; set; } = true;
    public bool ShowLoadedInventory { get; set; } = true;
    public bool ShowShippedInventory { get; set; } = true;
    public ICollection<GrowerFieldOptionFilter> GrowerFieldFilters { get; set; } = new List<GrowerFieldOptionFilter>();
    /// <summary>
    /// Two inclusion options start with Exclude set to true, this one and HashBinOption;
    /// ManualEntryOption and PurgeBinOption keep whatever InclusionOptionFilter's own defaults are.
    /// </summary>
    public InclusionOptionFilter MarkedForCorrectionOption { get; set; } = new InclusionOptionFilter { Exclude = true };
    public InclusionOptionFilter ManualEntryOption { get; set; } = new InclusionOptionFilter();
    public InclusionOptionFilter PurgeBinOption { get; set; } = new InclusionOptionFilter();
    public InclusionOptionFilter HashBinOption { get; set; } = new InclusionOptionFilter { Exclude = true };
    public RangeOptionFilter RunRangeOption { get; set; } = new RangeOptionFilter();
    public RangeOptionFilter ShipmentRangeOption { get; set; } = new RangeOptionFilter();
    public RangeOptionFilter ShippingManifestRangeOption { get; set; } = new RangeOptionFilter();
    /// <summary>
    /// Each instance gets its own new option objects, so editing RunIDs on one filter bag does not
    /// change RunIDs on another.
    /// </summary>
    public TextInputOptionFilter RunIDs { get; set; } = new TextInputOptionFilter();
    public TextInputOptionFilter ShipmentIDs { get; set; } = new TextInputOptionFilter();
    public TextInputOptionFilter ShippingManifestIDs { get; set; } = new TextInputOptionFilter();
    public ICollection<InventoryLocationOptionFilter> LocationFilters { get; set; } = new List<InventoryLocationOptionFilter>();
    public DateRangeOptionFilter ProductionDateRange { get; set; } = new DateRangeOptionFilter();
    public ICollection<TagOptionFilter> InventoryTags { get; set; } = new List<TagOptionFilter>();
    public ICollection<TagOptionFilter> GrowerTags { get; set; } = new List<TagOptionFilter>();
  }

  /// <summary>
  /// Load search criteria follow the same pattern as the inventory bag, with more IsFilteringBy
  /// flags and id lists for carriers, drivers, scales and sites.
  /// </summary>
  public class FullSearchLoadFilters
  {
    public bool IsFilteringByGrower { get; set; } = false;
    public bool IsFilteringByVariety { get; set; } = false;
    public bool IsFilteringByHandler { get; set; } = false;
    public bool IsFilteringByCarrier { get; set; } = false;
    public bool IsFilteringByDriver { get; set; } = false;
    public bool IsFilteringByScale { get; set; } = false;
    public bool IsFilteringBySite { get; set; } = false;
    public bool IsFilteringByProductType { get; set; } = false;
    public bool IsFilteringByFarmingType { get; set; } = false;
    public bool IsFilteringByFumigationStatus { get; set; } = false;
    public bool IsFilteringByRunType { get; set; } = false;
    public bool IsFilteringByLocation { get; set; } = false;
    /// <summary>
    /// The preferred and actual run product types are nullable and start null, so neither holds a
    /// product type until a caller sets one.
    /// </summary>
    public ProductType? PreferredRunProductTypeID { get; set; } = null;
    public ProductType? ActualRunProductTypeID { get; set; } = null;
    public ICollection<int> Varieties { get; set; } = new List<int>();
    public ICollection<int> ProductTypes { get; set; } = new List<int>();
    public ICollection<int> FarmingTypes { get; set; } = new List<int>();
    public ICollection<int> Handlers { get; set; } = new List<int>();
    public ICollection<int> Carriers { get; set; } = new List<int>();
    public ICollection<int> Drivers { get; set; } = new List<int>();
    public ICollection<int> Scales { get; set; } = new List<int>();
    public ICollection<int> Sites { get; set; } = new List<int>();
    public ICollection<int> CropYears { get; set; } = new List<int>();
    public bool IsFilteringByCropYear { get; set; } = true;
    /// <summary>
    /// The four processing-state Show flags default to true, so a new instance starts with every
    /// processing state selected.
    /// </summary>
    public bool ShowUnprocessed { get; set; } = true;
    public bool ShowInTank { get; set; } = true;
    public bool ShowPartiallyProcessed { get; set; } = true;
    public bool ShowProcessed { get; set; } = true;
    public ICollection<GrowerFieldOptionFilter> GrowerFieldFilters { get; set; } = new List<GrowerFieldOptionFilter>();
    /// <summary>
    /// Both fumigation inclusion options keep the InclusionOptionFilter defaults, unlike the
    /// inventory bag, where two options start with Exclude set to true.
    /// </summary>
    public InclusionOptionFilter FumigatedOption { get; set; } = new InclusionOptionFilter();
    public InclusionOptionFilter FumigationExpiredOption { get; set; } = new InclusionOptionFilter();
    public RangeOptionFilter LoadRangeOption { get; set; } = new RangeOptionFilter();
    public RangeOptionFilter RunRangeOption { get; set; } = new RangeOptionFilter();
    public TextInputOptionFilter LoadIDs { get; set; } = new TextInputOptionFilter();
    public TextInputOptionFilter LoadIdentifiers { get; set; } = new TextInputOptionFilter();
    public TextInputOptionFilter RunIDs { get; set; } = new TextInputOptionFilter();
    public TextInputOptionFilter ScheduledRunIDs { get; set; } = new TextInputOptionFilter();
    /// <summary>
    /// Gross weight is the only weight criterion and uses its own WeightRangeOptionFilter instance.
    /// </summary>
    public WeightRangeOptionFilter GrossWeightRange { get; set; } = new WeightRangeOptionFilter();
    public ICollection<LoadLocationOptionFilter> LocationFilters { get; set; } = new List<LoadLocationOptionFilter>();
    public DateRangeOptionFilter CreatedDateRange { get; set; } = new DateRangeOptionFilter();
    /// <summary>
    /// HarvestDate and DeliveryDate are each built by passing null to DateOptionFilter's
    /// constructor, so each starts from whatever that constructor sets up for a null argument.
    /// </summary>
    public DateOptionFilter HarvestDate { get; set; } = new DateOptionFilter(null);
    public DateOptionFilter DeliveryDate { get; set; } = new DateOptionFilter(null);
    public ICollection<TagOptionFilter> LoadTags { get; set; } = new List<TagOptionFilter>();
    public ICollection<TagOptionFilter> GrowerTags { get; set; } = new List<TagOptionFilter>();
  }

  /// <summary>
  /// Run search criteria. RunStatus is nullable and starts null, while IsValidated is a plain bool
  /// that starts false and so always carries a value.
  /// </summary>
  public class FullSearchRunFilters
  {
    public bool IsFilteringByVariety { get; set; } = false;
    public bool IsFilteringByProductType { get; set; } = false;
    public bool IsFilteringByFarmingType { get; set; } = false;
    public bool IsFilteringByHandler { get; set; } = false;
    public bool IsFilteringByGrower { get; set; } = false;
    public RunStatus? RunStatus { get; set; } = null;
    public bool IsValidated { get; set; } = false;
    public ICollection<int> Varieties { get; set; } = new List<int>();
    public ICollection<int> ProductTypes { get; set; } = new List<int>();
    public ICollection<int> FarmingTypes { get; set; } = new List<int>();
    public ICollection<int> Handlers { get; set; } = new List<int>();
    public ICollection<int> CropYears { get; set; } = new List<int>();
    /// <summary>
    /// Crop year filtering defaults to true here as well, matching the inventory and load bags.
    /// </summary>
    public bool IsFilteringByCropYear { get; set; } = true;
    public ICollection<GrowerFieldOptionFilter> GrowerFieldFilters { get; set; } = new List<GrowerFieldOptionFilter>();
    public RangeOptionFilter RunRangeOption { get; set; } = new RangeOptionFilter();
    public TextInputOptionFilter RunIDs { get; set; } = new TextInputOptionFilter();
    public DateRangeOptionFilter StartDateRange { get; set; } = new DateRangeOptionFilter();
    public DateRangeOptionFilter StopDateRange { get; set; } = new DateRangeOptionFilter();
    /// <summary>
    /// Run tags sit in a single Tags list, whereas the inventory and load bags keep entity tags and
    /// grower tags in two separate lists.
    /// </summary>
    public ICollection<TagOptionFilter> Tags { get; set; } = new List<TagOptionFilter>();
  }
}
