/*
 * Builds the handler bin status report. Configure reads the crop year, inventory container type,
 * site, plant and handler filter selections and packs them into an EmptyContainerReportingFilters
 * object. It then awaits the empty-container module's status query with the caller's cancellation
 * token and binds the materialized rows to the report's single object data source. The module
 * comes in through the constructor and is the only state kept until Configure runs.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZENLARIX.Reporting.Reports.Handlers.HandlerBinStatus
{
	[FilterBy(typeof(CropYearFilter), Required = true)]
	[FilterBy(typeof(SiteFilter))]
	[FilterBy(typeof(PlantFilter))]
	[FilterBy(typeof(InventoryContainerTypeFilter), Required = true)]
	[FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
	public class HandlerBinStatusReportHandler : ReportHandler<ZENLARIX.Reporting.Handlers.HandlerBinStatus.HandlerBinStatusReport>
	{
		private IEmptyContainerReportingModule _module;

		public HandlerBinStatusReportHandler(IEmptyContainerReportingModule module, ICultureProvider cultureProvider, 
			IWeightUnitProvider weightUnitProvider, 
			ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
		{
			_module = module;
		}
		public async override Task Configure(ZENLARIX.Reporting.Handlers.HandlerBinStatus.HandlerBinStatusReport report, CancellationToken cancellationToken)
		{

			// Single throws unless exactly one crop year filter is present; the same holds for the
			// container type filter on the next line.
			var cropYearFilter = Filters.OfType<Filtering.Filters.CropYearFilter>().Single();
			var inventoryContainerTypeFilter = Filters.OfType<Filtering.Filters.InventoryContainerTypeFilter>().Single();
			// Each site or plant filter adds one ID, so with no such filters these lists are
			// empty.
			var siteIDs = Filters.OfType<Filtering.Filters.SiteFilter>().Select(x => x.SiteID).ToList();
			var plantIDs = Filters.OfType<Filtering.Filters.PlantFilter>().Select(x => x.PlantID).ToList();
			// Handler IDs are flattened across the selections of every handler filter. For
			// example, two selected handlers with IDs 4 and 9 give [4, 9].
			var handlerIDs = Filters.OfType<Filtering.Filters.MultipleHandlerFilter>()
			   .SelectMany(x => x.SelectedHandlers)
			   .Select(x => x.ID)
			   .ToList();

			// An empty list is passed as null rather than as an empty list. With no site filters
			// SiteIDs is null, and with filters for sites 3 and 7 it is [3, 7].
			var filters = new EmptyContainerReportingFilters
			{
				CropYear = cropYearFilter.CropYear,
				InventoryContainerType = inventoryContainerTypeFilter.InventoryContainerType,
				PlantIDs = plantIDs.Any() ? plantIDs : null,
				SiteIDs = siteIDs.Any() ? siteIDs : null,
				HandlerIDs = handlerIDs.Any() ? handlerIDs : null
			};

			var results = await _module.LoadHandlerEmptyContainerStatusForReporting(filters)
				.AsCancellableTask()
				.CancelUsing(cancellationToken);
			// The cast and Single require the report to have exactly one data source, and that
			// source must be an ObjectDataSource; otherwise this line throws.
			report.GetDataSources()
			   .Cast<Telerik.Reporting.ObjectDataSource>()
			   .Single()
			   .DataSource = results.ToList();
		}

	}
}
