/*
 * Prints a hash tag for one inventory record. The constructor captures the inventory ID, crop
 * year, reprint flag and shared header logo. Configure loads the tag data by inventory ID and crop
 * year, sets it as the report data source, and passes the logo and reprint flag in as report
 * parameters.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Threading;
using System.Threading.Tasks;

namespace ZENLARIX.Reporting.Reports.HashTagReport
{
    [PrintJob(PrintJob.HashInventory)]
    public class HashTagReportHandler : ReportHandler<HashTag>
    {
        private IInventoryModule _module;
        private int _inventoryID;
        private int _cropYear;
        private bool _isReprint;
        private string _logo;


        public HashTagReportHandler(IInventoryModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider,
            int inventoryID, int cropYear, bool isReprint)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
            _inventoryID = inventoryID;
            _cropYear = cropYear;
            _isReprint = isReprint;
            // The logo is read once, at construction, so Configure uses the header information as
            // it stood when the handler was created.
            _logo = reportHeaderInformationProvider.GetSharedReportHeaderInformation().Logo;
        }

        public async override Task Configure(HashTag report, CancellationToken cancellationToken)
        {
            var result = await _module.LoadHashTag(_inventoryID, _cropYear);
            report.DataSource = result;
            // The report must define parameters named exactly Logo and IsReprint for these two
            // assignments to reach it.
            report.ReportParameters["Logo"].Value = _logo;
            report.ReportParameters["IsReprint"].Value = _isReprint;
        }
    }
}
