/*
 * Checks that the tank log handler passes every declared tank assignment filter to
 * LoadTankAssignmentsForReporting. This includes a load ID range whose bounds must be exactly 12
 * and 13, and the load identifier L-14.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.TankLog;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class TankLogTests
{
    [Fact]
    public Task TankAssignmentsForEveryDeclaredFilter() => Check(typeof(TankLogReportHandler),
        (IPlantManagementModule m, TankAssignmentReportingFilters f) => m.LoadTankAssignmentsForReporting(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Gfv(f.GFVs) && Ids(f.StaticVarietyIDs, VarietyId) && Range(f.DateRanges) && Ids(f.PlantIDs, PlantId)
            && Ids(f.LoadIDs, LoadId) && f.MinLoadID == 12 && f.MaxLoadID == 13 && Ids(f.LoadIdentifiers, "L-14"));
}
