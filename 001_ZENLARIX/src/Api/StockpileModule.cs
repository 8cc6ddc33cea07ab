/*
 * Declares stockpile location and load-placement operations plus the two enums they use. Location
 * reads can be narrowed by StockpileLocationStatus and site. Each load operation takes a site, a
 * load, an audit GUID and a GPS location. The map read picks its data shape by StockpileMapType.
 */
using ZENLARIX.Models.Read.Areas;
using ZENLARIX.Models.Write.General;
using ZENLARIX.Models.Write.Loads;

namespace ZENLARIX.Api
{
    /// <summary>
    /// Zero is All, which is also the default in LoadStockpileLocations, so an unset value reads as
    /// All.
    /// </summary>
    public enum StockpileLocationStatus
    {
        All = 0,
        Available = 1,
        Occupied = 2
    }

    /// <summary>
    /// Values start at one, so a default-initialized StockpileMapType, which is zero, matches no
    /// named member.
    /// </summary>
    public enum StockpileMapType
    {
        Raw = 1,
        Simulated = 2,
        Hybrid = 3,
        Stockpile = 4
    }

    public interface IStockpileModule : IApiAgreement
    {
        Task<IEnumerable<AreaWithRowsAndColumns>> LoadStockpileLocations(StockpileLocationStatus status = StockpileLocationStatus.All, int? siteID = null);

        Task<IEnumerable<AreaWithRowsAndColumns>> LoadAvailableStockpileLocations(int siteID, MatchingStockpileFilters? filters = null);

        Task<IEnumerable<StockpileLocation>> LoadMatchingStockpileLocations(int siteID, MatchingStockpileFilters filters);

        Task<StockpileOverview> LoadStockpileOverviewData(int stockpileAreaID, int cropYear);

        Task<IEnumerable<StockpileAssignment>> LoadStockpileAssignments(int cropYear, StockpileFilters? filters = null, ApiQueryOptions? options = null);

        Task AppendGPSToLoad(int siteID, int loadID, Guid auditID, GPSLocation gpsLocation);

        Task AssignLoadToStockpile(int siteID, int loadID, Guid auditID, LoadLocation stockpileLocation, GPSLocation gpsLocation);

        /// <summary>
        /// Only this load operation takes trailer IDs, both optional and defaulting to null.
        /// </summary>
        Task SendLoadToPlant(int siteID, int loadID, Guid auditID, int plantID, GPSLocation gpsLocation, int? fTrailerID = null, int? rTrailerID = null);

        Task<StockpileMapData> LoadStockpileMapData(int siteID, StockpileMapType mapType);
    }
}
