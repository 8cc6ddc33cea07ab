namespace ZENLARIX.Api
{
  /// <summary>
  /// Paging and sorting for list calls. A null DefaultTop leaves the row count to the server, and
  /// a null Sorting its order.
  /// </summary>
  public record ApiQueryOptions(int Skip = 0, int? DefaultTop = null, Sort Sorting = null);
}
