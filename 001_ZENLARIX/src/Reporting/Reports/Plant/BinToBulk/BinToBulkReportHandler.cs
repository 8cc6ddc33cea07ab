/*
 * Fills the bin-to-bulk plant report. Configure turns the selected filters into one
 * PlantReportingFilters object, loads the matching rows from the plant reporting module and binds
 * them to the report's single object data source. Besides crop year, dates, grower fields and
 * varieties, it handles run IDs, a run ID range, and truck and trailer license plates.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Collections.Generic;
using System.Linq;
using System;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Models.BinToBulkReport;

namespace ZENLARIX.Reporting.Reports.Plant.BinToBulk
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(DateRangeFilter))]
    [FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
    [FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
    [FilterBy(typeof(RunIDFilter), IsSingleInstance = true)]
    [FilterBy(typeof(RunIDRangeFilter), IsSingleInstance = true)]
    [FilterBy(typeof(TruckLicensePlateFilter), IsSingleInstance = true)]
    [FilterBy(typeof(TrailerLicensePlateFilter), IsSingleInstance = true)]
    public class BinToBulkReportHandler : ReportHandler<Reporting.Plant.BinToBulk.BinToBulkReport>
    {
        private IPlantReportingModule _module;

        public BinToBulkReportHandler(IPlantReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
        {
            _module = module;
        }
        public async override System.Threading.Tasks.Task Configure(Reporting.Plant.BinToBulk.BinToBulkReport report, System.Threading.CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter is present.
            CropYearFilter cyFilter = Filters.OfType<CropYearFilter>().Single();
            // Plates are matched by their Description text, not by an ID.
            List<string> truckLicensePlates = Filters.OfType<TruckLicensePlateFilter>().SelectMany(x => x.SelectedLicensePlates).Select(x => x.Description).ToList();
            List<string> trailerLicensePlates = Filters.OfType<TrailerLicensePlateFilter>().SelectMany(x => x.SelectedLicensePlates).Select(x => x.Description).ToList();
            List<int> varietyIDs = Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
            // SingleOrDefault gives null when there is no run ID filter and throws if there are
            // several. The list is passed as is, so an empty list is not turned into null the way
            // the other lists are.
            List<int> runIDs = Filters.OfType<RunIDFilter>().SingleOrDefault()?.RunIDs;
            // MinRunID and MaxRunID stay null when no range filter is set.
            var  runRangeFilter = Filters.OfType<RunIDRangeFilter>().SingleOrDefault();
            List<DateRange> dateRanges = Filters.OfType<DateRangeFilter>().Select(x => new DateRange()
            {
                StartDate = x.StartDate,
                EndDate = x.EndDate
            }).ToList();
            // Produces one grower–field pair per field of each selected grower; for example,
            // grower 2 with fields 5, 6 and 9 gives three pairs.
            List<GFVFiltrationValue> gfvs = Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).ToList().SelectMany(x => x.FieldIDs.ToList().Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

            // Empty lists from the multi-select filters become null, while the run IDs and the
            // range bounds come through unchanged.
            PlantReportingFilters filters = new PlantReportingFilters()
            {
                CropYear = cyFilter.CropYear,
                GFVs = gfvs.Any()? gfvs : null,
                StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null,
                RunIDs = runIDs,
                MinRunID = runRangeFilter?.MinRunID,
                MaxRunID = runRangeFilter?.MaxRunID,
                TruckLicensePlates = truckLicensePlates.Any()? truckLicensePlates : null,
                TrailerLicensePlates = trailerLicensePlates.Any()? trailerLicensePlates : null
            };

            // Binding needs the report to hold exactly one data source of type ObjectDataSource;
            // otherwise Single or Cast throws.
            IEnumerable<Reporting.Models.BinToBulkReport.BinToBulk> model = await _module.LoadBinToBulk(filters).AsCancellableTask().CancelUsing(cancellationToken);
            // The sequence is bound as returned, without ToList.
            report.GetDataSources().Cast<Telerik.Reporting.ObjectDataSource>().Single().DataSource = model;

        }
    }
}
