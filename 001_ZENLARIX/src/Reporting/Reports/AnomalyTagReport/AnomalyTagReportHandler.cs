/*
 * Fills the anomaly tag print job for one pending load. The handler is created with a pending load
 * ID, a crop year and a reprint flag, and Configure loads that single tag through the pending load
 * module and binds it to the report.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;

namespace ZENLARIX.Reporting.Reports.AnomalyTagReport
{
    [PrintJob(PrintJob.AnomalyTag)]
    public class AnomalyTagReportHandler : ReportHandler<AnomalyTag>
    {
        private IPendingLoadModule _module;
        private int _pendingLoadID;
        private int _cropYear;
        private bool _isReprint;

        public AnomalyTagReportHandler(IPendingLoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int pendingLoadID, int cropYear, bool isReprint) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
            _pendingLoadID = pendingLoadID;
            _cropYear = cropYear;
            _isReprint = isReprint;
        }

        public override async Task Configure(AnomalyTag report, CancellationToken cancellationToken)
        {
            var tag = await _module.LoadAnomalyTag(_pendingLoadID, _cropYear);

            report.DataSource = tag;
            // The template must define a parameter named IsReprint, and it receives the flag given
            // at construction so that a reprinted tag can be marked.
            report.ReportParameters["IsReprint"].Value = _isReprint;
        }
    }
}
