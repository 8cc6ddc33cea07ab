namespace ZENLARIX.Api
{
  /// <summary>
  /// The reason and details sent with a delete call. The parameterless constructor lets the
  /// request be read back from JSON.
  /// </summary>
  public class DeleteInfo
  {
    public DeleteInfo()
    {
    }

    public DeleteInfo(string reason, string details)
    {
      Reason = reason;
      Details = details;
    }

    public string Reason { get; set; }
    public string Details { get; set; }
  }
}
