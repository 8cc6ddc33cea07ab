/*
 * Fills a tank assignment tag for printing: the handler is built for one tank assignment ID and a
 * reprint flag, and Configure loads that tag's data through the plant management module and sets
 * it as the report's data source.
 */
using Telerik.Reporting;

using ZENLARIX.Api;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Models;
using ZENLARIX.Services;

using ZENLARIX.Reporting.Models;

namespace ZENLARIX.Reporting.Reports.TankAssignmentTagReport
{
  [PrintJob(PrintJob.TankAssignmentTag)]
  public class TankAssignmentTagReportHandler : ReportHandler<TankAssignmentTag>
  {
    private IPlantManagementModule _module;
    /// <summary>
    /// Fixed at construction, so each handler instance serves exactly one tag.
    /// </summary>
    private int _tankAssignmentID;
    private bool _isReprint;

    public TankAssignmentTagReportHandler(IPlantManagementModule module, ICultureProvider cultureProvider,
      IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
      ITimeZoneProvider timeZoneInfoProvider, int tankAssignmentID, bool isReprint)
      : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
    {
      _module = module;
      _tankAssignmentID = tankAssignmentID;
      _isReprint = isReprint;
    }

    

    public override async Task Configure(TankAssignmentTag report, CancellationToken cancellationToken)
    {
      var data = await _module.LoadTankAssignmentTag(_tankAssignmentID);

      report.DataSource = data;
      // Relies on the report definition already having a parameter named IsReprint, which tells
      // the report whether this print is a reprint.
      report.ReportParameters["IsReprint"].Value = _isReprint;
    }
  }
}
