/*
 * Generates the test report from an empty argument list and reads back its data table.
 */
using Telerik.Reporting;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports.TestReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class TestReportTests
{
    [Fact]
    public async Task TestReportFillsItsTableWithFiveFixedRows()
    {
        var report = await Build(typeof(TestReportHandler), []).GenerateReport("Test");

        // Find with true also searches nested items. Single requires exactly one item named
        // dataTable, and its data source must list the five names in order.
        var table = (Table)report.Items.Find("dataTable", true).Single();
        Assert.Equal(["Name 1", "Name 2", "Name 3", "Name 4", "Name 5"], ((IEnumerable<Test>)table.DataSource).Select(x => x.Name));
    }
}
