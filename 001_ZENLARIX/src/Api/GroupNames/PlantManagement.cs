/*
 * Builds group-name strings by joining a fixed prefix and the given ids with commas. For example,
 * Refresh(7) gives "PlantRefresh,7" and RunClosed(12, 3) gives "RunClosed,12,3".
 */
namespace ZENLARIX.Api.GroupNames
{
  public static class PlantManagement
  {
    public static string Refresh(int plantID) => $"PlantRefresh,{plantID}";
    public static string PartialRefresh(int plantID) => $"PlantPartialRefresh,{plantID}";
    public static string RunClosed(int runID, int cropYear) => $"RunClosed,{runID},{cropYear}";
  }
}
