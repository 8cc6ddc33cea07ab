/*
 * Holds an optional entity table constant and up to two entity keys.
 */
namespace ZENLARIX.Api
{
  public class NoteFilters
  {
    public int? EntityTableConstantID { get; set; }
    public int? EntityPK { get; set; }
    public int? EntityPK2 { get; set; }
  }
}
