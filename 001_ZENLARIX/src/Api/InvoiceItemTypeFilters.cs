/*
 * Holds the crop year used to filter invoice item types.
 */
namespace ZENLARIX.Api
{
  public class InvoiceItemTypeFilters
  {
    public int CropYear { get; set; }
  }
}
