/*
 * Builds the USDA results report with the full set of criteria. Configure collects the crop year,
 * variety, handler, date range, grower-field and tag filters into one USDAReportingFilters. It
 * loads the rows from the USDA reporting module and binds them as a list to the report's single
 * object data source. Grower and field selections are flattened into one grower-field pair per
 * field before sending.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Filtering;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Utilities;
using static BriteLor.Utilities.EnumExtensionMethods;
using BriteLorReporting = ZENLARIX.Api.Reporting;

namespace ZENLARIX.Reporting.Reports.USDA;

[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
[FilterBy(typeof(DateRangeFilter))]
[FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new TagEntityTypes[] { TagEntityTypes.Grower, TagEntityTypes.Field })]
public class USDAResultsReportHandler : ReportHandler<USDAResultsReport>
{
    IUSDAReportingModule _module;

    public USDAResultsReportHandler(IUSDAReportingModule module, Services.ICultureProvider cultureProvider, Services.IWeightUnitProvider weightUnitProvider, Services.ISharedReportHeaderInformationProvider reportHeaderInformationProvider, Services.ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
        this._module = module;
    }

    public override async Task Configure(USDAResultsReport report, CancellationToken cancellationToken)
    {
        // Single throws unless exactly one CropYearFilter is present.
        var cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
        var varietyIDs = this.Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
        var handlerIDs = this.Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();
        // Tag filters are passed on as the filter objects themselves, not reduced to IDs.
        var tagFilters = this.Filters.OfType<EntitySelectionTagFilter>().ToList();
        // Each DateRangeFilter present becomes one DateRange holding its start and end dates.
        var dateRanges = this.Filters.OfType<DateRangeFilter>().Select(x => new DateRange { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();
        // Each grower entry expands to one pair per field ID: grower 7 with fields 1 and 2 yields
        // (7, 1) and (7, 2). A grower with no field IDs yields no pairs and so is not sent at all.
        var GFVs = this.Filters.OfType<MultipleGrowerFieldFilter>()
                               .SelectMany(x => x.SelectedGrowerIDsWithFieldIDs)
                               .ToList()
                               .SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue
                               {
                                   GrowerID = x.GrowerID,
                                   FieldID = y
                               }).ToList())
                               .ToList();

        // Every list criterion that came out empty is sent as null, the tag filter list included.
        var filters = new USDAReportingFilters
        {
            CropYear = cropYearFilter.CropYear,
            VarietyIDs = varietyIDs.Any() ? varietyIDs : null,
            HandlerIDs = handlerIDs.Any() ? handlerIDs : null,
            DateRanges = dateRanges.Any() ? dateRanges : null,
            GFVs = GFVs.Any() ? GFVs : null,
            TagFilters = tagFilters.Any() ? tagFilters : null
        };


        var data = await _module.LoadUSDAResults(filters).AsCancellableTask()
                                .CancelUsing(cancellationToken);

        report.GetDataSources().Cast<Telerik.Reporting.ObjectDataSource>().Single().DataSource = data.ToList();
    }
}
