/*
 * Holds an optional crop year and run ID for filtering runtimes.
 */
namespace ZENLARIX.Api
{
  public class RuntimeFilters
  {
    public int? CropYear { get; set; }
    public int? RunID { get; set; }
  }
}
