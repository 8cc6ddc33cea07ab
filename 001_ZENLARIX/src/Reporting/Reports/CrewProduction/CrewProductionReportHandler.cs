/*
 * Produces the crew production report from the active filters. Crop year is required, site and
 * plant filters may repeat, and the date range filter is marked single-instance by its attribute.
 * Configure gathers each filter type into a list and passes the lists to the crew production
 * module as CrewProductionFilters. It then binds the loaded shifts to the report's single object
 * data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.CrewProduction;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;
using ZENLARIX.Models;

namespace ZENLARIX.Reporting.Reports.CrewProduction
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(DateRangeFilter), IsSingleInstance = true)]
    [FilterBy(typeof(PlantFilter))]
    public class CrewProductionReportHandler : ReportHandler<CrewProductionReport>
    {
        private ICrewProductionModule _module;
        
        public CrewProductionReportHandler(ICrewProductionModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
        }

        public override async Task Configure(CrewProductionReport report, CancellationToken cancellationToken)
        {
            // Single throws if there is no crop year filter or more than one.
            CropYearFilter cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
            List<int> plantIDs = this.Filters.OfType<PlantFilter>().Select(x => x.PlantID).ToList();
            List<int> siteIDs = this.Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            // The date range is still gathered as a list, because the DateRanges property is
            // assigned this list.
            List<DateRange>? dateRanges = this.Filters.OfType<DateRangeFilter>().Select(x => new DateRange() { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();

            // Each empty list is sent as null rather than as an empty list. For example, with
            // sites 3 and 5 and no plants, SiteIDs is [3, 5] and PlantIDs is null.
            var options = new CrewProductionFilters
            {
                CropYear = cropYearFilter.CropYear,
                PlantIDs = plantIDs.Any() ? plantIDs : null,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null
            };

            var crewProductionList = await _module.LoadCrewProductionShifts(options).AsCancellableTask().CancelUsing(cancellationToken);

            report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = crewProductionList.ToList();
        }
    }
}
