/*
 * Prints a single invoice. The constructor stores the invoice ID and fetches the shared header
 * information once. Configure queries invoices filtered to that one ID, attaches the header
 * information to every returned invoice, and binds the resulting list as the report data source.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Invoicing.Invoice;
using ZENLARIX.Reporting.Models.Invoicing;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZENLARIX.Reporting.Reports.Invoicing.Invoice
{
    [PrintJob(PrintJob.Invoice)]
    public class InvoiceReportHandler : ReportHandler<InvoiceReport>
    {
        private IInvoiceReportingModule _module;
        private int _invoiceID;
        private string _logo;
        private ZENLARIX.Reporting.Models.SharedReportHeaderInformation _headerInformation;

        public InvoiceReportHandler(IInvoiceReportingModule module,
            ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider headerProvider, ITimeZoneProvider timeZoneProvider,
            int invoiceID)
            : base(cultureProvider, weightUnitProvider, headerProvider, timeZoneProvider)
        {
            _module = module;
            _invoiceID = invoiceID;
            // The header is captured here, so every invoice printed by this handler instance gets
            // the same header information.
            _headerInformation = headerProvider.GetSharedReportHeaderInformation();
        }

        public async override Task Configure(InvoiceReport report, CancellationToken token)
        {
            // The filter's ID list holds only this handler's invoice ID.
            var result = await _module.LoadInvoicesForReporting(
                new InvoiceReportingFilters
                {
                    InvoiceIDs = new() { _invoiceID }
                });

            // Each invoice row carries the header so the report can print it alongside that
            // invoice. An empty result skips the loop and binds an empty list.
            foreach (var item in result)
            {
                item.HeaderInformation = _headerInformation;
            }

            report.DataSource = result.ToList();
        }
    }
}
