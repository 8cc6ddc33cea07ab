namespace ZENLARIX.Api
{
  /// <summary>
  /// Sort order for ApiQueryOptions: Ascending false lists the newest or largest first.
  /// </summary>
  public record Sort(string PropertyName, bool Ascending);
}
