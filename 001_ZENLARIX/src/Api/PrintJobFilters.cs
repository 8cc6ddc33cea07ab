/*
 * Holds one print job flag, which defaults to false.
 */
namespace ZENLARIX.Api
{
  public class PrintJobFilters
  {
    public bool ExcludeWithImmutableNumberOfCopies { get; set; } = false;
  }
}
