/*
 * Holds a plant ID that must be passed to the constructor, though null is allowed.
 */
namespace ZENLARIX.Api
{
  public class ShiftFilters
  {
    public int? PlantID { get; set; }

    public ShiftFilters(int? plantID)
    {
      PlantID = plantID;
    }
  }
}
