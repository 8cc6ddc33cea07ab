/*
 * Builds the USDA results report keyed by handler. Configure requires exactly one crop year
 * filter, gathers the selected variety and handler IDs, and asks the USDA reporting module for
 * results. The rows are bound as a list to the report's single object data source. Only crop year,
 * varieties and handlers are sent; the date, grower-field and tag criteria of USDAReportingFilters
 * are left unset.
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

namespace ZENLARIX.Reporting.Reports.USDA.USDAResultsHandler;

[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
public class USDAResultsHandlerReportHandler : ReportHandler<USDAResultsHandlerReport>
{
    IUSDAReportingModule _module;

    public USDAResultsHandlerReportHandler(IUSDAReportingModule module, Services.ICultureProvider cultureProvider, Services.IWeightUnitProvider weightUnitProvider, Services.ISharedReportHeaderInformationProvider reportHeaderInformationProvider, Services.ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
        this._module = module;
    }

    public override async Task Configure(USDAResultsHandlerReport report, CancellationToken cancellationToken)
    {
        // Single throws if there is no CropYearFilter or more than one, so a missing crop year
        // fails before any load.
        var cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
        var varietyIDs = this.Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
        var handlerIDs = this.Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();

        // When no varieties or handlers are selected, that criterion becomes null instead of an
        // empty list.
        var filters = new USDAReportingFilters
        {
            CropYear = cropYearFilter.CropYear,
            VarietyIDs = varietyIDs.Any() ? varietyIDs : null,
            HandlerIDs = handlerIDs.Any() ? handlerIDs : null
        };


        var data = await _module.LoadUSDAResults(filters).AsCancellableTask()
                                .CancelUsing(cancellationToken);

        report.GetDataSources().Cast<Telerik.Reporting.ObjectDataSource>().Single().DataSource = data.ToList();
    }
}
