/*
 * Prints the delivery receipt for one load. The load ID and crop year are fixed at construction,
 * and the logo is taken then from the shared report header information. Configure loads the
 * DeliveryReceiptModel, binds it as the report's data source and sets the logo parameter.
 */
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports;
using ZENLARIX.Services;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.LoadTagReport
{
    [PrintJob(PrintJob.DeliveryReceipt)]
    public class DeliveryReceiptReportHandler : ReportHandler<DeliveryReceipt>
    {
        private ILoadModule _module;
        private int _loadID;
        private int _cropYear;
        private string _logo;

        public DeliveryReceiptReportHandler(ILoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int loadID, int cropYear) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module          = module;
            _loadID          = loadID;
            _cropYear        = cropYear;
            // The logo is captured once, so a later change to the header information does not
            // reach this handler instance.
            _logo            = reportHeaderInformationProvider.GetSharedReportHeaderInformation().Logo;
        }

        public override async Task Configure(DeliveryReceipt report, CancellationToken cancellationToken)
        {
            DeliveryReceiptModel deliveryReceiptModel   = await _module.LoadDeliveryReceipt(_loadID, _cropYear);
            report.DataSource = deliveryReceiptModel;
            // The report must define a parameter named "Logo" for this assignment to find it.
            report.ReportParameters["Logo"].Value = _logo;
        }
    }
}
