namespace ZENLARIX.Api
{
  /// <summary>
  /// Result of a call that changes a running plant.
  /// </summary>
  public class LivePlantResult
  {
  }

  /// <summary>
  /// A live plant result that also carries the call's value.
  /// </summary>
  public class LivePlantResult<T> : LivePlantResult
  {
    public T Result { get; set; }
  }
}
