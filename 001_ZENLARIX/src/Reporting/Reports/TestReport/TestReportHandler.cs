/*
 * Fills a sample report with five fixed rows: Configure finds the table named "dataTable" and sets
 * a hard-coded list of Test items as its data source, with no module or filters involved.
 */
using ZENLARIX.Models;
using ZENLARIX.Services;

using ZENLARIX.Reporting.Models;

using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.TestReport
{
  [PrintJob(PrintJob.TestReport)]
  public class TestReportHandler : ReportHandler<Report1>
  {
    public TestReportHandler(ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider,
      ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider)
      : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
    {
    }

    /// <summary>
    /// Nothing is awaited here, so the returned task is already complete when the method returns.
    /// </summary>
    public override async Task Configure(Report1 report, CancellationToken cancellationToken)
    {
      // The recursive search also looks inside nested items, and Cast followed by Single throws
      // unless exactly one Table matches the name.
      var table = report.Items.Find("dataTable", recursive: true).Cast<Telerik.Reporting.Table>().Single();
      table.DataSource = new List<Test>()
      {
        new() { 
          ID = 1, 
          Name = "Name 1",
          Description = "Desc1"
        },
        new() { 
          ID = 2, 
          Name = "Name 2",
          Description = "Desc2"
        },
        new() { 
          ID = 3, 
          Name = "Name 3",
          Description = "Desc3"
        },
        new() { 
          ID = 4, 
          Name = "Name 4",
          Description = "Desc4"
        },
        new() { 
          ID = 5, 
          Name = "Name 5",
          Description = "Desc5"
        },
      };
    }
  }
}
