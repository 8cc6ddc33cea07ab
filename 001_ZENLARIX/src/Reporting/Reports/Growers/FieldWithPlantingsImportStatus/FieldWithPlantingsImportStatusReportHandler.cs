/*
 * Declares no FilterBy attributes, so the report takes no user filters. Configure loads every
 * legacy field-with-plantings row that the field reporting module returns and binds them as a list
 * to the report's single ObjectDataSource.
 */
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Growers.FieldWithPlantingsImportStatus;
using ZENLARIX.Reporting.Models.FieldWithPlantingsImportStatusReport;
using ZENLARIX.Services;
using System.Threading;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Growers.FieldWithPlantingsImportStatus
{
    public class FieldWithPlantingsImportStatusReportHandler : ReportHandler<FieldWithPlantingsImportStatusReport>
    {
        private IFieldReportingModule _module;

        public FieldWithPlantingsImportStatusReportHandler(
        IFieldReportingModule module,
        ICultureProvider cultureProvider,
        IWeightUnitProvider weightUnitProvider,
        ISharedReportHeaderInformationProvider  reportHeaderInformationProvider,
        ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
        }

        public override async Task Configure(FieldWithPlantingsImportStatusReport report, CancellationToken cancellationToken)
        {
              
            // The module call has no filter argument and no token parameter. Cancellation is
            // applied only through the AsCancellableTask/CancelUsing wrapping.
            var fieldWithPlantings = await _module.LoadLegacyFieldWithPlantingsForReporting().AsCancellableTask().CancelUsing(cancellationToken);
                
            // Single requires exactly one data source, and Cast requires it to be an
            // ObjectDataSource, or the call throws. ToList materializes the loaded rows.
            var dataSource = report.GetDataSources().Cast<ObjectDataSource>().Single();        
            dataSource.DataSource = fieldWithPlantings.ToList();
        }
    }   
}
