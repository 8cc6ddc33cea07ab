/*
 * Checks that AirPollutionControlReportHandler asks LoadAirPollutionControlDailyProcessing for
 * data, with filters holding the kit's crop year, plant IDs and date range and no site IDs.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.AirPollutionControlReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class AirPollutionControlReportTests
{
    [Fact]
    public Task DailyProcessingForCropYearPlantAndDates() => Check(typeof(AirPollutionControlReportHandler),
        (IRunReportingModule m, AirPollutionControlReportFilters f) => m.LoadAirPollutionControlDailyProcessing(f),
        f => f.CropYear == Year && Ids(f.PlantIDs, PlantId) && f.SiteIDs == null && Range(f.DateRange));
}
