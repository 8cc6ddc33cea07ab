/*
 * Checks the outbound shipment tag through OutboundShipmentTests' Shipping module and
 * AssertShipment helper.
 */
using ZENLARIX.Reporting.Reports.OutboundShipmentTagReport;
using static ZENLARIX.Tests.Reporting.OutboundShipmentTests;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class OutboundShipmentTagReportTests
{
    [Fact]
    public async Task TagBindsTheShipmentWithoutTheDriverPhoto()
    {
        // The shipment ID and crop year are passed to the constructor after the four providers.
        var report = await Build(typeof(OutboundShipmentTagHandler), [Shipping()], ShipmentId, Year).GenerateReport("Tag");

        // The tag's trucking information must leave the driver image empty.
        Assert.Null(AssertShipment(report.DataSource).OutboundShipmentTruckingInformation.DriverImage);
    }
}
