/*
 * Builds the load weight certificates report. Configure turns the crop year, site, grower, load ID
 * and date range filters into a WeightCertsReportFilters. It loads the matching rows from the
 * weight certs reporting module and binds them as a list to the report's single object data
 * source.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Utilities;
using static BriteLor.Utilities.EnumExtensionMethods;
using BriteLorReporting = ZENLARIX.Api.Reporting;

namespace ZENLARIX.Reporting.Reports.WeightCerts;

[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(SiteFilter))]
[FilterBy(typeof(GrowerFilter))]
[FilterBy(typeof(LoadIDFilter), IsSingleInstance = true)]
[FilterBy(typeof(DateRangeFilter))]
public class WeightCertsReportHandler : ReportHandler<LoadWeightCertsReport>
{
    private IWeightCertsReportingModule _module;

    public WeightCertsReportHandler(
        IWeightCertsReportingModule module,
        Services.ICultureProvider cultureProvider,
        Services.IWeightUnitProvider weightUnitProvider,
        Services.ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
        Services.ITimeZoneProvider timeZoneProvider) : base(
            cultureProvider,
            weightUnitProvider,
            reportHeaderInformationProvider,
            timeZoneProvider) { _module = module; }

    public override async Task Configure(LoadWeightCertsReport report, CancellationToken cancellationToken)
    {
        // Single throws when the crop year filter is absent or duplicated, so the load never runs
        // without exactly one crop year.
        var cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
        // Site and grower filters each carry one ID, so several filter instances give several IDs.
        // A LoadIDFilter holds a list of IDs, which is flattened.
        var siteIDs = this.Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
        var loadIDs = this.Filters.OfType<LoadIDFilter>().SelectMany(x => x.LoadIDs).ToList();
        var growerIDs = this.Filters.OfType<GrowerFilter>().Select(x => x.GrowerID).ToList();
        // Each date range filter maps to its own DateRange, so two filters send two ranges.
        var dateRanges = this.Filters.OfType<DateRangeFilter>().Select(x => new DateRange { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();

        // Empty lists are sent as null so the module sees an absent criterion rather than one
        // matching nothing.
        var filters = new BriteLorReporting.WeightCertsReportFilters
        {
            CropYear = cropYearFilter.CropYear,
            SiteIDs = siteIDs.Any() ? siteIDs : null,
            LoadIDs = loadIDs.Any() ? loadIDs : null,
            GrowerIDs = growerIDs.Any() ? growerIDs : null,
            DateRanges = dateRanges.Any() ? dateRanges : null
        };


        var data = await _module.LoadWeightCerts(filters).AsCancellableTask()
                                .CancelUsing(cancellationToken);

        // Single and the cast throw unless the report has exactly one data source and it is an
        // ObjectDataSource.
        report.GetDataSources().Cast<Telerik.Reporting.ObjectDataSource>().Single().DataSource = data.ToList();
    }
}
