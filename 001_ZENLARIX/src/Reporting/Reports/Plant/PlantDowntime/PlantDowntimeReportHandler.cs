/*
 * Fills the plant downtime report. Configure reads the crop year, site, plant and date range
 * filters and builds a PlantReportingFilters object from them. It loads the downtime rows from the
 * plant reporting module and binds them as a list to the report's single object data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Models.Plant;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZENLARIX.Reporting.Reports.Plant.PlantDowntime
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(PlantFilter))]
    [FilterBy(typeof(DateRangeFilter))]
    public class PlantDowntimeReportHandler : ReportHandler<Reporting.PlantDowntimeReport>
    {
        private IPlantReportingModule _module;

        public PlantDowntimeReportHandler(IPlantReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
        {
            _module = module;
        }
        public async override System.Threading.Tasks.Task Configure(Reporting.PlantDowntimeReport report, System.Threading.CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter is present.
            CropYearFilter cyFilter = Filters.OfType<CropYearFilter>().Single();
            // Each site or plant filter adds one ID, so several filter instances give several IDs.
            List<int> siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            List<int> plantIDs = Filters.OfType<PlantFilter>().Select(x => x.PlantID).ToList();
            // Every date range filter becomes its own DateRange entry.
            List<DateRange> dateRanges = Filters.OfType<DateRangeFilter>().Select(x => new DateRange()
            {
                StartDate = x.StartDate,
                EndDate = x.EndDate
            }).ToList();

            // Lists left empty are sent as null instead of as empty lists.
            PlantReportingFilters filters = new PlantReportingFilters()
            {
                CropYear = cyFilter.CropYear,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                PlantIDs = plantIDs.Any() ? plantIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null
            };

            IEnumerable<PlantDowntimeModel> models = await _module.LoadPlantDowntimeReporting(filters).AsCancellableTask().CancelUsing(cancellationToken);
            // Rows are copied into a list before binding. The report must hold exactly one
            // ObjectDataSource, or Single or Cast throws.
            report.GetDataSources().Cast<Telerik.Reporting.ObjectDataSource>().Single().DataSource = models.ToList();
        }
    }
}
