/*
 * Fills the plant production report from the crop year and site filters. Configure builds a
 * PlantReportingFilters object, loads one PlantProductionReportModel from the plant reporting
 * module and binds it to the report's single object data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Models.PlantProductionReport;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZENLARIX.Reporting.Reports.Plant.PlantProduction
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    public class PlantProductionReportHandler : ReportHandler<Reporting.PlantProductionReport>
    {
        private IPlantReportingModule _module;

        public PlantProductionReportHandler(IPlantReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
        {
            _module = module;
        }
        public async override System.Threading.Tasks.Task Configure(Reporting.PlantProductionReport report, System.Threading.CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter is present.
            CropYearFilter cyFilter = Filters.OfType<CropYearFilter>().Single();
            List<int> siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();

            // SiteIDs is passed even when empty, so having no site filter gives an empty list, not
            // null.
            PlantReportingFilters filters = new PlantReportingFilters()
            {
                CropYear = cyFilter.CropYear,
                SiteIDs = siteIDs
            };

            PlantProductionReportModel model = await _module.LoadPlantProduction(filters).AsCancellableTask().CancelUsing(cancellationToken);
            // The data source gets the one model object, not a list. The report must hold exactly
            // one ObjectDataSource, or Single or Cast throws.
            report.GetDataSources().Cast<Telerik.Reporting.ObjectDataSource>().Single().DataSource = model;
        }
    }
}
