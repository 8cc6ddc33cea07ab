/*
 * Carries the result of creating a bin-to-bulk process: a process ID that always has a value and a
 * weight certificate ID that may be null.
 */
namespace ZENLARIX.Api
{
  public class BinToBulkProcessCreationResult
  {
    public int InventoryProcessID { get; set; }
    public int? InventoryWeightCertID { get; set; }
  }
}
