/*
 * Holds pending load criteria. The IDs and IsSplit are nullable, but CompletedStatus is a plain
 * enum, so it defaults to the enum's zero value when left unset.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class PendingLoadFilters
  {
    public int? ID { get; set; }
    public int? PendingLoadTypeID { get; set; }
    public int? SiteID { get; set; }
    public int? CropYear { get; set; }
    public bool? IsSplit { get; set; }
    public PendingLoadStatus CompletedStatus { get; set; }
  }
}
