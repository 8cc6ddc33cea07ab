/*
 * Checks that the invoice handler, built with invoice ID 31, loads only that invoice's items and
 * sets the shared header on each item.
 */
using NSubstitute;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Models.Invoicing;
using ZENLARIX.Reporting.Reports.Invoicing.Invoice;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class InvoicingTests
{
    [Fact]
    public async Task InvoiceBindsTheInvoicesItemsEachWithTheHeaderInformation()
    {
        var module = Substitute.For<IInvoiceReportingModule>();
        List<InvoiceItem> items = [new(), new()];
        // The stub matches only when InvoiceIDs is exactly [31].
        module.LoadInvoicesForReporting(Arg.Is<InvoiceReportingFilters>(f => Ids(f.InvoiceIDs, 31))).Returns(items);

        var report = await Build(typeof(InvoiceReportHandler), [module], 31).GenerateReport("Invoice");

        Assert.Equal(items, (List<InvoiceItem>)report.DataSource);
        // "Valley Hulling" comes from ReportKit's header provider, so every item must have been
        // given that header.
        Assert.All(items, x => Assert.Equal("Valley Hulling", x.HeaderInformation.HullerName));
    }
}
