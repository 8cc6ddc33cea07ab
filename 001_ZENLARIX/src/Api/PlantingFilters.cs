/*
 * Holds planting criteria: a required grower and field, plus a mature-crop flag defaulting to
 * false.
 */
namespace ZENLARIX.Api
{
  public class PlantingFilters
  {
    public int? ID { get; set; }
    public int GrowerID { get; set; }
    public int FieldID { get; set; }
    public bool ShowMatureCropOnly { get; set; } = false;
  }
}
