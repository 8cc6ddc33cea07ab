/*
 * Holds load search criteria as nullable scalars and two id lists, so any criterion can be left
 * unset. Neither list has an initializer, so both stay null until a caller assigns them. The
 * stockpile position is given by area, column and row IDs, and processing and staging states by
 * separate nullable flags.
 */
using System.Collections.Generic;

using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class LoadFilters
  {
    public int? ID { get; set; }
    public int? GrowerID { get; set; }
    /// <summary>
    /// GrowerIDs is a list of nullable ints and may hold null entries, unlike IDs below, which
    /// holds plain ints.
    /// </summary>
    public List<int?> GrowerIDs { get; set; }
    public int? FieldID { get; set; }
    public int? StaticVarietyID { get; set; }
    public FarmingType? FarmingTypeID { get; set; }
    public int? RunID { get; set; }
    public int? SiteID { get; set; }
    public int? CropYear { get; set; }
    public int? AreaID { get; set; }
    public int? AreaColumnID { get; set; }
    public int? AreaRowID { get; set; }
    public bool? HasNetWeight { get; set; }
    public bool? HasStartedProcessing { get; set; }
    public int? FumigationBatchID { get; set; }
    /// <summary>
    /// IDs sits alongside the single ID above; both can be set on the same instance.
    /// </summary>
    public List<int> IDs { get; set; }
    public bool? IsFullyRun { get; set; }
    public int? ContractID { get; set; }
    public int? ScheduledRunID { get; set; }
    public bool? IsInPlantStaging { get; set; }
    public bool? IsInStockpileStaging { get; set; }
    public bool? IsPendingDirtWeight { get; set; }
    public bool? IsInStockpile { get; set; }
  }
}
