/*
 * Prints a dispatch tag for one pending load. The pending load ID and crop year are fixed when the
 * handler is constructed. Configure loads that single DispatchTagModel from the pending load
 * module and binds it to the report.
 */
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports;
using ZENLARIX.Services;

namespace ZENLARIX.Reporting.Reports.DispatchTagReport
{
    [PrintJob(PrintJob.DispatchTag)]
    public class DispatchTagReportHandler : ReportHandler<DispatchTag>
    {
        private IPendingLoadModule _module;
        private int _pendingLoadID;
        private int _cropYear;

        public DispatchTagReportHandler(IPendingLoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int pendingLoadID, int cropYear) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module          = module;
            _pendingLoadID   = pendingLoadID;
            _cropYear        = cropYear;
        }

        public override async Task Configure(DispatchTag report, CancellationToken cancellationToken)
        {
            DispatchTagModel dispatchTagModel = await _module.LoadDispatchTag(_pendingLoadID, _cropYear);
            // The report binds directly to one model object, not to a list in an ObjectDataSource
            // as the filtered reports do.
            report.DataSource = dispatchTagModel;
        }
    }
}
