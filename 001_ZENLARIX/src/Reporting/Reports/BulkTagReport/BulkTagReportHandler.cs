/*
 * Prints a bulk tag: the handler is built for one bulk ID, and Configure loads that tag through
 * the bulk module and binds it directly as the report's data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;

namespace ZENLARIX.Reporting.Reports.BulkTagReport
{
    [PrintJob(PrintJob.BulkTag)]
    public class BulkTagReportHandler : ReportHandler<BulkTag>
    {
        private IBulkModule _module;
        private int _bulkID;
        private int _cropYear;

        public BulkTagReportHandler(IBulkModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int bulkID) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
            _bulkID = bulkID;
           
        }

        public override async Task Configure(BulkTag report, CancellationToken cancellationToken)
        {
            var bulkTag = await _module.LoadBulkTag(_bulkID);
          
            // The loaded object is bound as it is, and no report parameters are set.
            report.DataSource = bulkTag;
        }
    }
}
