using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  /// <summary>
  /// A load listed by LoadIncompleteLoads, with what it is missing.
  /// </summary>
  public class IncompleteLoad
  {
    public int ID { get; set; }
    public IncompleteLoadStatus IncompleteLoadStatusID { get; set; }
  }
}
