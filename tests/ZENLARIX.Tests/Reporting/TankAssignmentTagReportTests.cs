/*
 * Prints the tank assignment tag with 31 and true, then expects the generated report's IsReprint
 * parameter to be true, so the reprint flag reaches the report.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.TankAssignmentTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class TankAssignmentTagReportTests
{
    [Fact]
    public async Task TankAssignmentTagBindsTheAssignmentsTagAndMarksAReprint()
    {
        var report = await Print(typeof(TankAssignmentTagReportHandler), (IPlantManagementModule m) => m.LoadTankAssignmentTag(31), 31, true);
        Assert.Equal(true, report.ReportParameters["IsReprint"].Value);
    }
}
