/*
 * Checks the predetermined trailer tares handler with license plate sorting. The handler must call
 * LoadPredeterminedTairesReport with LicensePlate and filters holding the plate, owner and
 * carrier.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using ZENLARIX.Reporting.Reports.Trailers.PredeterminedTrailerTares;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class TrailersTests
{
    [Fact]
    public async Task PredeterminedTaresByLicensePlateForPlatesOwnersAndCarriers()
    {
        var report = await Check(typeof(PredeterminedTrailerTaresReportHandler),
            (ITrailerReportingModule m, TrailerReportFilters f) => m.LoadPredeterminedTairesReport(VehicleIdentifier.LicensePlate, f),
            f => Ids(f.LicensePlates, "TRL-1") && Ids(f.VehicleOwners, "Ann") && Ids(f.CarrierIDs, CarrierId),
            new VehicleIdentifierSortingParameter { VehicleIdentifier = VehicleIdentifier.LicensePlate });

        // Sorting by license plate makes the plate label the main vehicle identifier and the
        // marked number label the alternate. The trucks test expects the reverse for marked-number
        // sorting.
        Assert.Equal(["License Plate #", "Marked #"], [report.ReportParameters["VehicleIdentifier"].Value, report.ReportParameters["AlternateVehicleIdentifier"].Value]);
    }
}
