/*
 * Declares the data calls behind active overview widgets. Most take a nullable site ID and, where
 * shown, a crop year or plant ID, so callers can pass null to leave that parameter unset. A few
 * calls take no site at all, and there are calls for staging notes, flagged loads, colours and
 * plant IDs.
 */
using ZENLARIX.Models.Read.ActiveOverviews.DataModels;
using ZENLARIX.Models.Write.ActiveOverviews.DataModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IActiveOverviewWidgetsModule : IApiAgreement
    {
        /// <summary>
        /// Unlike most calls here, the weather forecast needs a non-nullable site ID, so callers
        /// must have a concrete site before asking.
        /// </summary>
        Task<WeatherForecast> LoadWeatherForecast(int siteID);
        Task<DailyStatistics> LoadDailyStatistics(int? siteID);
        /// <summary>
        /// The crop year parameter is declared with the name cropYearint; named-argument callers
        /// must use that exact spelling.
        /// </summary>
        Task<IEnumerable<FumigatedStockpileLocation>> LoadFumigatedStockpiles(int? siteID, int cropYearint, int? areaID);
        /// <summary>
        /// The site parameter is named siteIDint here, so named arguments must use that spelling.
        /// </summary>
        Task<IEnumerable<LoadLocationsWidgetInfo>> LoadLoadLocations(int? siteIDint, int cropYear);
        Task<IEnumerable<NetWeightReceivedByCropYear>> LoadWeightsByCropYear(int? siteID);
        /// <summary>
        /// When callers omit them, interval defaults to 5 and sampleSize to 15.
        /// </summary>
        Task<IEnumerable<HourlyPlantProduction>> LoadHourlyPlantProduction(int? siteID, int? plantID, int interval = 5, int sampleSize = 15);
        Task<IEnumerable<RecentBin>> LoadRecentBins(int? siteID, int? plantID, int cropYear);
        Task<IEnumerable<RecentLoads>> LoadRecentLoads(int? siteID, int cropYear);
        Task<IEnumerable<NetWeightReceivedByVariety>> LoadWeightsByVariety(int? siteID, int cropYear);
        Task<IEnumerable<RecentRun>> LoadRecentRuns(int? siteID, int? plantID, int cropYear);
        Task<IEnumerable<RecentShipment>> LoadRecentShipments(int? siteID, int cropYear);
        Task<IEnumerable<StockpileAssignmentInfo>> LoadRecentStockpileAssignment(int? siteID, int cropYear);
        Task<IEnumerable<RemainingStockpileInfo>> LoadRemainingStockpile(int? siteID, int cropYear);
        Task<IEnumerable<TopVarietyData>> LoadTopVarieties(int? siteID, int cropYear);
        Task<IEnumerable<NetWeightReceived>> LoadWeightInStockpile(int? siteID, int cropYear);
        Task<IEnumerable<WeightShippedByHandler>> LoadShippedWeightByHandler(int? siteID, int cropYear);
        Task<IEnumerable<PlantProduction>> LoadPlantProduction(int? siteID, int cropYear);
        Task<SeasonStatistics> LoadSeasonStatistics(int? siteID, int cropYear);

        /// <summary>
        /// Takes no site, plant or crop year, so any narrowing of the past-day temperature data is
        /// left to the implementation.
        /// </summary>
        Task<IEnumerable<TemperatureMonitoring>> LoadDeviceTemperaturesForPastDay();
        Task<IEnumerable<StagingLot>> LoadStagingOverviewData(int cropYear);
        /// <summary>
        /// AOLotData exists in both the Read and Write model namespaces, both imported above, so
        /// the type is fully qualified to pick the read version.
        /// </summary>
        Task<IEnumerable<Models.Read.ActiveOverviews.DataModels.AOLotData>> LoadStagingLoadNotes();
        /// <summary>
        /// The saved note is the Write-namespace AOLotData, which is a different type from the one
        /// LoadStagingLoadNotes returns.
        /// </summary>
        Task SaveStagingLoadNote(Models.Write.ActiveOverviews.DataModels.AOLotData lotDataModel);

        /// <summary>
        /// Flagging takes only a load ID and returns nothing; the flagged set is read back through
        /// LoadsFlaggedForAttention.
        /// </summary>
        Task FlagLoadForAttention(int loadID);
        Task<IEnumerable<AOLoadData>> LoadsFlaggedForAttention();

        Task<IEnumerable<AOColor>> LoadAOColors();
        Task<IEnumerable<int>> LoadPlantIDs();
    }
}
