/*
 * Prints the load weight certificate with the given weight certificate ID. The ID is fixed at
 * construction, and Configure loads that one model from the weight cert module and binds it
 * directly as the report's data source.
 */
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports;
using ZENLARIX.Services;

namespace ZENLARIX.Reporting.Reports.LoadTagReport
{
    [PrintJob(PrintJob.LoadWeightCert)]
    public class LoadWeightCertReportHandler : ReportHandler<LoadWeightCert>
    {
        private ILoadWeightCertModule _module;
        private int _weightCertID;

        public LoadWeightCertReportHandler(ILoadWeightCertModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int weightCertID) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module       = module;
            _weightCertID = weightCertID;
         }

        public override async Task Configure(LoadWeightCert report, CancellationToken cancellationToken)
        {
            // The module's LoadTag call takes only the weight certificate ID, with no crop year,
            // unlike the load tag handlers.
            LoadWeightCertModel loadWeightCertModel = await _module.LoadTag(_weightCertID);
            report.DataSource = loadWeightCertModel;
        }
    }
}
