namespace ZENLARIX.Api
{
  /// <summary>
  /// A load listed by LoadIncompleteLoads.
  /// </summary>
  public class IncompleteLoad
  {
  }
}
