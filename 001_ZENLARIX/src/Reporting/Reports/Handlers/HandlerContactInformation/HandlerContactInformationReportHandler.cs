/*
 * Builds the handler contact information report. Configure takes the single crop year filter and
 * the selected handler IDs, then awaits the handler module's contact query with the caller's
 * cancellation token. It binds the resulting list to the report's single object data source.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZENLARIX.Reporting.Reports.Handlers.HandlerContactInformation
{
	[FilterBy(typeof(CropYearFilter), Required = true)]
	[FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
	public class HandlerContactInformationReportHandler : ReportHandler<ZENLARIX.Reporting.Handlers.HandlerContactInformation.HandlerContactInformationReport>
	{
		private IHandlerReportingModule _module;

		public HandlerContactInformationReportHandler(IHandlerReportingModule module, ICultureProvider cultureProvider, 
			IWeightUnitProvider weightUnitProvider, 
			ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
		{
			_module = module;
		}
		public async override Task Configure(ZENLARIX.Reporting.Handlers.HandlerContactInformation.HandlerContactInformationReport report, CancellationToken cancellationToken)
		{
			var cropYearFilter = Filters.OfType<Filtering.Filters.CropYearFilter>().Single();
			// Selections from all handler filters are flattened into one ID list. An empty list is
			// sent as null, so with no handler selected HandlerIDs is null rather than [].
			var handlerIDs = Filters.OfType<Filtering.Filters.MultipleHandlerFilter>()
			   .SelectMany(x => x.SelectedHandlers)
			   .Select(x => x.ID)
			   .ToList();

			var filters = new HandlerFilters
			{
				HandlerIDs = handlerIDs.Any() ? handlerIDs : null,
				CropYear = cropYearFilter.CropYear
			};

			var results = await _module.LoadHandlerContactInformation(filters)
				.AsCancellableTask()
				.CancelUsing(cancellationToken);
			// Throws if the report has more or fewer than one data source, or if that source is
			// not an ObjectDataSource.
			report.GetDataSources()
			   .Cast<Telerik.Reporting.ObjectDataSource>()
			   .Single()
			   .DataSource = results.ToList();
		}

	}
}
