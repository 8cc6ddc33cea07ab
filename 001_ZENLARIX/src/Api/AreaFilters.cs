namespace ZENLARIX.Api
{
  /// <summary>
  /// IsStockpile is tri-state: null means unset, and true or false picks a side.
  /// </summary>
  public class AreaFilters
  {
    public bool? IsStockpile { get; set; }
  }
}
