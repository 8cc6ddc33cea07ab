/*
 * Checks the predetermined truck tares handler with marked-number sorting. The handler must call
 * LoadPredeterminedTaresReport with MarkedNumber, and the license plate filter must still be
 * passed along with owners and carriers.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using ZENLARIX.Reporting.Reports.Trucks.PredeterminedTruckTares;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class TrucksTests
{
    [Fact]
    public async Task PredeterminedTaresByMarkedNumberForPlatesOwnersAndCarriers()
    {
        var report = await Check(typeof(PredeterminedTruckTaresReportHandler),
            (ITruckReportingModule m, TruckReportFilters f) => m.LoadPredeterminedTaresReport(VehicleIdentifier.MarkedNumber, f),
            f => Ids(f.LicensePlates, "TRK-1") && Ids(f.VehicleOwners, "Ann") && Ids(f.CarrierIDs, CarrierId),
            new VehicleIdentifierSortingParameter { VehicleIdentifier = VehicleIdentifier.MarkedNumber });

        // With marked-number sorting the two labels swap compared with license plate sorting:
        // Marked # becomes the main identifier and License Plate # the alternate.
        Assert.Equal(["Marked #", "License Plate #"], [report.ReportParameters["VehicleIdentifier"].Value, report.ReportParameters["AlternateVehicleIdentifier"].Value]);
    }
}
