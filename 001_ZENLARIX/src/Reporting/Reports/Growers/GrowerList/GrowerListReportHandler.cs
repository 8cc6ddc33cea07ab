/*
 * Fills the grower list report for one crop year. It can narrow the list to selected growers and
 * to grower selection tags. The filters are gathered into GrowerReportingFilters and loaded
 * through the grower reporting module, and the result is bound to the report's single
 * ObjectDataSource.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Reports.Growers.GrowerList;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;
using ZENLARIX.Reporting.Models.Growers;

namespace ZENLARIX.Reporting.Reports.Growers.GrowerList;

[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(GrowerFilter))]
[FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new[] { TagEntityTypes.Grower })]
public class GrowerListReportHandler : ReportHandler<Reports.Growers.GrowerList.GrowerListReport>
{
    IGrowerReportingModule _module;
    public GrowerListReportHandler(IGrowerReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
        _module = module;
    }

    public override async Task Configure(Reports.Growers.GrowerList.GrowerListReport report, CancellationToken cancellationToken)
    {
        // Single throws unless exactly one crop-year filter is present.
        CropYearFilter cropYearFilter = Filters.OfType<CropYearFilter>().Single();
        List<int> growerIDs = Filters.OfType<GrowerFilter>().Select(x => x.GrowerID).ToList();

        List<EntitySelectionTagFilter> tagFilters = Filters.OfType<EntitySelectionTagFilter>().ToList();

        // Empty grower or tag selections are passed as null instead of as empty lists, while the
        // crop year is always set.
        GrowerReportingFilters filters = new GrowerReportingFilters
        {
            CropYear = cropYearFilter.CropYear,
            GrowerIDs = growerIDs.Any() ? growerIDs : null,
            TagFilters = tagFilters.Any() ? tagFilters : null
        };

        // The load is tied to the cancellation token, and its result is copied into a list for the
        // report's only ObjectDataSource.
        IEnumerable<GrowerModel> growers = await _module.LoadGrowerReporting(filters).AsCancellableTask().CancelUsing(cancellationToken);

        report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = growers.ToList();
    }
}
