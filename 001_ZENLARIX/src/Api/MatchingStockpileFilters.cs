/*
 * Holds the five values that identify a matching stockpile: grower, field, variety, farming type
 * and crop year. None of them is nullable, and the only constructor takes all five, so every
 * instance carries a value for each.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class MatchingStockpileFilters
  {
    public int GrowerID { get; set; }
    public int FieldID { get; set; }
    public int StaticVarietyID { get; set; }
    public FarmingType FarmingTypeID { get; set; }
    public int CropYear { get; set; }

    public MatchingStockpileFilters(int growerID, int fieldID, int staticVarietyID, FarmingType farmingTypeID, int cropYear)
    {
      GrowerID = growerID;
      FieldID = fieldID;
      StaticVarietyID = staticVarietyID;
      FarmingTypeID = farmingTypeID;
      CropYear = cropYear;
    }
  }
}
