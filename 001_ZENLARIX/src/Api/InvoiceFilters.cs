/*
 * Holds a required grower ID and crop year for filtering invoices.
 */
namespace ZENLARIX.Api
{
  public class InvoiceFilters
  {
    public int GrowerID { get; set; }
    public int CropYear { get; set; }
  }
}
