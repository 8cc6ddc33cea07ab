/*
 * Implements IStockpileModule with fixed demo data held in public static fields, built once by the
 * static constructor. LoadAvailableStockpileLocations, LoadMatchingStockpileLocations,
 * LoadStockpileAssignments and LoadStockpileMapData return those objects whatever site, filter,
 * crop year or map type is passed. AppendGPSToLoad, AssignLoadToStockpile and SendLoadToPlant
 * complete at once and change nothing. Because the data is static, every instance hands out the
 * same objects, and edits made through one caller are seen by all.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Areas;
using ZENLARIX.Models.Write.General;
using ZENLARIX.Models.Write.Loads;

namespace ZENLARIX.Mobile.DataAccess.MockApi;

#pragma warning disable ALHSAPI0001 // Type is for evaluation purposes only (yet).
public class MockStockpileModule : IStockpileModule
{
    /// <summary>
    /// Three assignments share the same area, row R1, column C1, grower and field, and each carries
    /// a single load.
    /// </summary>
    public static List<StockpileAssignment> DemoStockpileAssignments;
    /// <summary>
    /// One matching location in area 1, holding one load.
    /// </summary>
    public static List<StockpileLocation> DemoMatchingStockpileLocations;
    /// <summary>
    /// One area (ID 1) with one row holding one column at sequence number 1, the smallest layout a
    /// location picker can show.
    /// </summary>
    public static List<AreaWithRowsAndColumns> DemoAvailableStockpileLocations;
    /// <summary>
    /// The map center equals the coordinates of its only GPS load, so that load sits at the middle
    /// of the map.
    /// </summary>
    public static StockpileMapData DemoStockpileMapData;
    static MockStockpileModule()
    {
        DemoStockpileAssignments =
        [
            new StockpileAssignment
            {
                VarietyDescription = "NONPAREIL",
                ProductTypeID = ProductType.Inshell,
                AreaDescription = "Demo Area",
                RowDescription = "R1",
                ColumnDescription = "C1",
                GrowerName = "Demo Grower",
                FieldName = "Demo Field",
                Loads = 
                [
                    new StockpileLoadInfo
                    {
                        // InDTS reads DateTime.Now during type initialization, so load arrival
                        // times stay fixed while the process runs.
                        ID = 1,
                        HasGPSLocation = false,
                        HandlerName = "Demo Handler",
                        InDTS = DateTime.Now
                    }
                ]
            },
            new StockpileAssignment
            {
                VarietyDescription = "NONPAREIL",
                ProductTypeID = ProductType.Inshell,
                AreaDescription = "Demo Area",
                RowDescription = "R1",
                ColumnDescription = "C1",
                GrowerName = "Demo Grower",
                FieldName = "Demo Field",
                Loads = 
                [
                    new StockpileLoadInfo
                    {
                        ID = 2,
                        HasGPSLocation = false,
                        HandlerName = "Demo Handler",
                        InDTS = DateTime.Now
                    }
                ]
            },
            new StockpileAssignment
            {
                VarietyDescription = "NONPAREIL",
                ProductTypeID = ProductType.Inshell,
                AreaDescription = "Demo Area",
                RowDescription = "R1",
                ColumnDescription = "C1",
                GrowerName = "Demo Grower",
                FieldName = "Demo Field",
                Loads = 
                [
                    new StockpileLoadInfo
                    {
                        ID = 2,
                        HasGPSLocation = false,
                        HandlerName = "Demo Handler",
                        InDTS = DateTime.Now
                    }
                ]
            }
        ];
        DemoMatchingStockpileLocations =
        [
            new StockpileLocation
            {
                AreaID = 1,
                AreaColumnDescription = "Column",
                AreaRowDescription = "Row",
                LoadCount = 1
            }
        ];
        DemoAvailableStockpileLocations =
        [
            new AreaWithRowsAndColumns
            {
                ID = 1,
                Rows =
                [
                    new AreaRowWithColumns
                    {
                        ID = 1,
                        Columns = new List<AreaColumn>
                        {
                            new AreaColumn
                            {
                                // AreaID 1 ties this column back to the enclosing area with ID 1.
                                ID = 1,
                                AreaID = 1,
                                Description = "Area Column",
                                SequenceNumber = 1
                            }
                        }
                    }
                ]
            }
        ];
        DemoStockpileMapData = new StockpileMapData
        {
            CenterLatitude = 36.8473551,
            CenterLongitude = -119.7983415,
            Loads = new List<ZENLARIX.Models.Read.Loads.GPSLoad>
            {
                new ZENLARIX.Models.Read.Loads.GPSLoad {
                    // Row and column sequence numbers 1 and 1 match the single column in the
                    // available locations. The current location repeats the load's map
                    // coordinates, in area 1.
                    ID = 1,
                    GPSMapLatitude = 36.8473551,
                    GPSMapLongitude = -119.7983415,
                    AreaRowSequenceNumber = 1,
                    AreaColumnSequenceNumber = 1,
                    GPSMapAccuracy = 11.24899959564209,
                    GPSMapColor = "#FF0000",
                    CurrentLoadLocation = new ZENLARIX.Models.Read.Loads.LoadLocation
                    {
                        AreaID = 1,
                        GPSLocation = new ZENLARIX.Models.Read.General.GPSLocation {
                            Latitude = 36.8473551,
                            Longitude = -119.7983415
                        }
                    }
                }
            }
        };
    }

    /// <summary>
    /// Completes immediately and discards auditID and gpsLocation, so no demo load gains a GPS
    /// position.
    /// </summary>
    public Task AppendGPSToLoad(int siteID, int loadID, Guid auditID, GPSLocation gpsLocation)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Returns a finished task without moving the load, so the demo assignments stay exactly as
    /// built.
    /// </summary>
    public Task AssignLoadToStockpile(int siteID, int loadID, Guid auditID, LoadLocation stockpileLocation, GPSLocation gpsLocation)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Ignores siteID and filters; every call returns the same single area.
    /// </summary>
    public Task<IEnumerable<AreaWithRowsAndColumns>> LoadAvailableStockpileLocations(int siteID, MatchingStockpileFilters? filters = null)
    {
        return Task.FromResult(DemoAvailableStockpileLocations.AsEnumerable());
    }

    /// <summary>
    /// Returns the one demo location whatever the filters hold.
    /// </summary>
    public Task<IEnumerable<StockpileLocation>> LoadMatchingStockpileLocations(int siteID, MatchingStockpileFilters filters)
    {
        return Task.FromResult(DemoMatchingStockpileLocations.AsEnumerable());
    }

    /// <summary>
    /// cropYear, filters and options are not consulted, so any filtering or paging the caller
    /// requests still sees all three assignments.
    /// </summary>
    public Task<IEnumerable<StockpileAssignment>> LoadStockpileAssignments(int cropYear, StockpileFilters? filters = null, ApiQueryOptions? options = null)
    {
        return Task.FromResult(DemoStockpileAssignments.AsEnumerable());
    }

    public Task<IEnumerable<AreaWithRowsAndColumns>> LoadStockpileLocations(StockpileLocationStatus status = StockpileLocationStatus.All, int? siteID = null)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Hands back the same StockpileMapData instance for any site and map type.
    /// </summary>
    public Task<StockpileMapData> LoadStockpileMapData(int siteID, StockpileMapType mapType)
    {
        return Task.FromResult(DemoStockpileMapData);
    }

    public Task<StockpileOverview> LoadStockpileOverviewData(int stockpileAreaID, int cropYear)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Completes at once; the plant ID and the optional trailer IDs are accepted but not used.
    /// </summary>
    public Task SendLoadToPlant(int siteID, int loadID, Guid auditID, int plantID, GPSLocation gpsLocation, int? fTrailerID = null, int? rTrailerID = null)
    {
        return Task.CompletedTask;
    }
}
#pragma warning restore ALHSAPI0001 // Type is for evaluation purposes only (yet).
