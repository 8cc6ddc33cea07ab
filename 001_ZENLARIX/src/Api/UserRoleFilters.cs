namespace ZENLARIX.Api
{
  /// <summary>
  /// Holds an optional ID for filtering user roles.
  /// </summary>
  public class UserRoleFilters
  {
    public int? ID { get; set; }
  }
}
