/*
 * Holds two print job handlers for inventory documents. BinTagReportHandler loads the bin tag for
 * an inventory ID and crop year, binds it to the report and sets the logo and reprint parameters.
 * BinWeightCertReportHandler loads a weight certificate by ID and binds it without setting any
 * parameters. Both handlers receive their identifiers through the constructor, so each instance
 * prints one document.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;

namespace ZENLARIX.Reporting.Reports.BinTagReport
{
    [PrintJob(PrintJob.BinTag)]
    public class BinTagReportHandler : ReportHandler<BinTag>
    {
        private IInventoryModule _module;
        private int _inventoryID;
        private int _cropYear;
        private bool _isReprint;
        private string? _logo;

        public BinTagReportHandler(IInventoryModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int inventoryID, int cropYear, bool isReprint) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
            _inventoryID = inventoryID;
            _cropYear = cropYear;
            _isReprint = isReprint;
            // The logo is read once from the shared header here, at construction, and is reused in
            // Configure; it may be null.
            _logo = reportHeaderInformationProvider.GetSharedReportHeaderInformation().Logo;

        }

        public override async Task Configure(BinTag report, CancellationToken cancellationToken)
        {
            var binTag = await _module.LoadBinTag(_inventoryID, _cropYear);

            report.DataSource = binTag;

            // The BinTag template must define both of these parameters under exactly these names.
            report.ReportParameters["Logo"].Value = _logo;
            report.ReportParameters["IsReprint"].Value = _isReprint;
        }
    }

    [PrintJob(PrintJob.BinWeightCert)]
    public class BinWeightCertReportHandler : ReportHandler<BinWeightCert>
    {
        private IInventoryWeightCertModule _module;
        private int _weightCertID;
       
        public BinWeightCertReportHandler(IInventoryWeightCertModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int weightCertID) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
            _weightCertID = weightCertID;
            
        }

        public override async Task Configure(BinWeightCert report, CancellationToken cancellationToken)
        {
            // Unlike the bin tag, the certificate is loaded by its ID alone, with no crop year.
            var weightCert = await _module.LoadTag(_weightCertID);

            report.DataSource = weightCert;
        }
    }
}
