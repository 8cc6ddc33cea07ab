/*
 * Checks that CrewProductionReportHandler requests LoadCrewProductionShifts with the kit's crop
 * year, site IDs, plant IDs and date ranges.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.CrewProduction;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class CrewProductionTests
{
    [Fact]
    public Task ShiftsForCropYearSitePlantAndDates() => Check(typeof(CrewProductionReportHandler),
        (ICrewProductionModule m, CrewProductionFilters f) => m.LoadCrewProductionShifts(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.PlantIDs, PlantId) && Range(f.DateRanges));
}
