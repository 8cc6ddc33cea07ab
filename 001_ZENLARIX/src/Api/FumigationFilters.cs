/*
 * Holds an optional stockpile area, row and column ID, plus an optional ShowExpired flag, for
 * filtering fumigations.
 */
namespace ZENLARIX.Api
{
  public class FumigationFilters
  {
    public int? StockpileAreaID { get; set; }
    public int? StockpileAreaRowID { get; set; }
    public int? StockpileAreaColumnID { get; set; }
    public bool? ShowExpired { get; set; }
  }
}
