/*
 * Supplies the grower labels report with data. It collects the selected grower IDs, loads the
 * labels through the grower reporting module while honouring the cancellation token, and binds the
 * result to the report's single ObjectDataSource.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Growers.GrowerLabels;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Growers.GrowerLabels;

[FilterBy(typeof(GrowerFilter))]
public class GrowerLabelsReportHandler : ReportHandler<ZENLARIX.Reporting.Growers.GrowerLabels.GrowerLabelsReport>
{
    IGrowerReportingModule _module;
    public GrowerLabelsReportHandler(IGrowerReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
    {
        _module = module;
    }

    public override async Task Configure(ZENLARIX.Reporting.Growers.GrowerLabels.GrowerLabelsReport report, CancellationToken cancellationToken)
    {
        // An empty selection is passed as an empty list rather than null, so what the module
        // returns with no growers chosen depends on how it reads an empty list.
        List<int> growerIDs = Filters.OfType<GrowerFilter>().Select(x => x.GrowerID).ToList();
        GrowerReportingFilters filters = new GrowerReportingFilters
        {
            GrowerIDs = growerIDs,
        };

        // The module call is wrapped with the cancellation token passed to Configure.
        IEnumerable<ZENLARIX.Reporting.Models.GrowerLabelsReport.GrowerLabel> growers = await _module.LoadGrowerLabels(filters).AsCancellableTask().CancelUsing(cancellationToken);

        // The labels are copied into a list before binding, and Single throws unless the report
        // has exactly one ObjectDataSource.
        report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = growers.ToList();
    }
}
