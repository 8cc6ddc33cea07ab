/*
 * Prints a hash tare tag for one hash tare record. The constructor stores the record ID, the
 * reprint flag and the shared header logo. Configure loads the tag by ID, sets it as the report
 * data source, and fills the Logo and IsReprint report parameters.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Threading;
using System.Threading.Tasks;

namespace ZENLARIX.Reporting.Reports.HashTagReport
{
    [PrintJob(PrintJob.HashTare)]
    public class HashTareTagReportHandler : ReportHandler<HashTareTag>
    {
        private IHashTareModule _module;
        private int _hashTareID;
        private bool _isReprint;
        private string _logo;


        public HashTareTagReportHandler(IHashTareModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider,
            int hashTareID, bool isReprint)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
        {
            _module = module;
            _hashTareID = hashTareID;
            _isReprint = isReprint;
            // Fetched during construction, so the logo reflects the header information available
            // at that moment.
            _logo = reportHeaderInformationProvider.GetSharedReportHeaderInformation().Logo;
        }

        public async override Task Configure(HashTareTag report, CancellationToken cancellationToken)
        {
            var result = await _module.LoadHashTareTag(_hashTareID);
            report.DataSource = result;
            // Both names must match parameters defined on the HashTareTag report.
            report.ReportParameters["Logo"].Value = _logo;
            report.ReportParameters["IsReprint"].Value = _isReprint;
        }
    }
}
