/*
 * Holds an optional byte-typed tag entity type and an optional entity ID.
 */
namespace ZENLARIX.Api
{
  public class TagDefinitionFilters
  {
    public byte? TagEntityTypeID { get; set; }
    public int? EntityID { get; set; }
  }
}
