/*
 * Produces the load band report. Configure builds load filters from the crop year and any grower
 * filters, awaits the load module's query with the caller's cancellation token, and projects each
 * load into the reporting Load model. That list is bound to the report's single object data
 * source. ReportGroups exposes the one (LOADS, LOADS_NET) pair of report group constants.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models;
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
	public class LoadBandReportHandler : ReportHandler<LoadBandReport>
	{
		private ILoadModule _module;

		/// <summary>
		/// A new list is built on every read, so a caller can change the result without affecting
		/// other callers.
		/// </summary>
		public static List<(string, string)> ReportGroups
		{
			get
			{
				return new List<(string, string)>
			    {
				    (ZENLARIX.Models.ReportGroupConstants.LOADS, ZENLARIX.Models.ReportGroupConstants.LOADS_NET)
			    };
			}
		}

		public LoadBandReportHandler(ILoadModule module, ICultureProvider cultureProvider, 
			IWeightUnitProvider weightUnitProvider, 
			ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
		{
			_module = module;
		}
		public async override Task Configure(LoadBandReport report, CancellationToken cancellationToken)
		{
			var cropYearFilter = Filters.OfType<Filtering.Filters.CropYearFilter>().Single();
			// Each grower ID is cast to int? to produce a List<int?>, which is the form assigned
			// to GrowerIDs below.
			var growerIDs = Filters.OfType<Filtering.Filters.GrowerFilter>().Select(x => (int?)x.GrowerID).ToList();

			var filters = new LoadFilters
			{
				CropYear = cropYearFilter.CropYear
			};

			// GrowerIDs is set only when at least one grower filter exists; otherwise it keeps the
			// LoadFilters default.
			if (growerIDs.Any())
			{
			    filters.GrowerIDs = growerIDs;
			}

			// The await is wrapped in parentheses so that the projection runs over the loaded
			// results rather than over the task.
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

			report.GetDataSources()
			   .Cast<Telerik.Reporting.ObjectDataSource>()
			   .Single()
			   .DataSource = loads;
		}

	}
}
