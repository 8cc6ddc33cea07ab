/*
 * Prints the vehicle tare weight cert report and expects its handler to call LoadTag with 31, the
 * same value passed to Print.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.VehicleTareWeightCertReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class VehicleTareWeightCertReportTests
{
    [Fact]
    public Task VehicleTareWeightCertBindsTheWeightCert() =>
        Print(typeof(VehicleTareWeightCertReportHandler), (IVehicleTareWeightCertModule m) => m.LoadTag(31), 31);
}
