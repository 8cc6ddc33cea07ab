/*
 * Produces the load table report. Configure takes the crop year filter plus any grower filters,
 * awaits the load module's query with the caller's cancellation token, and projects each load into
 * the reporting Load model. That list is bound to the report's single object data source. The
 * handler also declares a field/variety grouping parameter through its attributes.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Parameterizing;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;


namespace ZENLARIX.Reporting.Reports.Loads
{
	[FilterBy(typeof(CropYearFilter), Required = true)]
	[FilterBy(typeof(GrowerFilter))]
	[FilterBy(typeof(MultipleVarietyFilter))]
	[FilterBy(typeof(DateRangeFilter))]
	[ParameterizeBy(typeof(FieldVarietyGroupingParameter))]
	public class LoadTableReportHandler : ReportHandler<LoadTableReport>
	{

		private ILoadModule _module;

		private FieldVarietyGroupingParameter Grouping { get; set; }


		public LoadTableReportHandler(ILoadModule module, ICultureProvider cultureProvider, 
			IWeightUnitProvider weightUnitProvider, 
			ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
		{
			_module = module;
		}
		public async override Task Configure(LoadTableReport report, CancellationToken cancellationToken)
		{
			// Single throws unless exactly one crop year filter is present.
			var cropYearFilter = Filters.OfType<Filtering.Filters.CropYearFilter>().Single();
			// The int? cast yields a List<int?> so that it can be assigned to GrowerIDs.
			var growerIDs = Filters.OfType<Filtering.Filters.GrowerFilter>().Select(x => (int?)x.GrowerID).ToList();

			var filters = new LoadFilters
			{
				CropYear = cropYearFilter.CropYear
			};

			// With no grower filters, GrowerIDs is left at its LoadFilters default instead of
			// being set to an empty list.
			if (growerIDs.Any())
			{
			    filters.GrowerIDs = growerIDs;
			}

			// The awaited results are projected after loading. Missing gross, tare or net weights
			// become 0 through GetValueOrDefault, so a load with a null net weight shows 0.
			var loads = (await _module.Load(filters)
				.AsCancellableTask()
				.CancelUsing(cancellationToken))
				.Select(x => new Models.Load
				{
					ID = x.ID,
					GrowerName = x.GrowerName,
					FieldName = x.FieldName,
					StaticVarietyDescription = x.VarietyDescription,
					GrossWeightLbs = x.GrossWeightLbs.GetValueOrDefault(),
					TareWeightLbs = x.TareWeightLbs.GetValueOrDefault(),
					NetWeightLbs = x.NetWeightLbs.GetValueOrDefault(),
				    DeliveryDate = x.DeliveryDateTime,
				})
				.ToList();

			// Throws unless the report has exactly one data source and that source is an
			// ObjectDataSource.
			report.GetDataSources()
			   .Cast<Telerik.Reporting.ObjectDataSource>()
			   .Single()
			   .DataSource = loads;
		}

	}
}
