namespace ZENLARIX.Api
{
  public class FieldFilters
  {
    /// <summary>
    /// A null GrowerID means no grower has been chosen.
    /// </summary>
    public int? GrowerID { get; set; }
  }
}
