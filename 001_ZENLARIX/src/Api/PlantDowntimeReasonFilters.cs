/*
 * Holds an optional ID for filtering plant downtime reasons.
 */
namespace ZENLARIX.Api
{
  public class PlantDowntimeReasonFilters
  {
    public int? ID { get; set; }
  }
}
