/*
 * Feeds the processing-details report from the selected filters. Configure reads the crop year,
 * grower/field selections, varieties and grower or field tags from Filters, folds them into one
 * RunReportingFilters, loads processing details through the injected run reporting module and
 * binds the rows to the report's data source. The constructor keeps the module and hands the
 * culture, weight-unit, header and time-zone providers to the base handler.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.ProcessingDetailsReport;
using ZENLARIX.Reporting.Runs.ProcessingDetails;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Runs.ProcessingDetails
{
	[FilterBy(typeof(CropYearFilter), Required = true)]
	[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
	[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
	[FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new ZENLARIX.Models.TagEntityTypes[] { ZENLARIX.Models.TagEntityTypes.Grower, ZENLARIX.Models.TagEntityTypes.Field })]
	public class ProcessingDetailsReportHandler : ReportHandler<ProcessingDetailsReport>
	{
		private IRunReportingModule _module;

		public ProcessingDetailsReportHandler(IRunReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
		{
			_module = module;
		}

		public override async Task Configure(ProcessingDetailsReport report, CancellationToken cancellationToken)
		{
			// Single throws if there is no CropYearFilter or more than one, so exactly one crop
			// year must be present.
			var cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
			var varietyIDsFilter = this.Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
			// Flattens each grower's field list into one pair per field: grower 7 with fields 3
			// and 4 gives (7,3) and (7,4), and a grower with no fields adds nothing.
			var gfvFilters = this.Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).ToList().SelectMany(x => x.FieldIDs.ToList().Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y})).ToList();
			var tagEntitySelectFilter = this.Filters.OfType<EntitySelectionTagFilter>().ToList();

			// An empty selection is passed as null, not as an empty list.
			var filters = new RunReportingFilters
			{
				CropYear = cropYearFilter.CropYear,
				TagFilters = tagEntitySelectFilter.Any() ? tagEntitySelectFilter : null,
				GFVs = gfvFilters.Any() ? gfvFilters : null,
				StaticVarietyIDs = varietyIDsFilter.Any() ? varietyIDsFilter : null
			};

			var processingDetails = await _module.LoadProcessingDetails(filters).AsCancellableTask().CancelUsing(cancellationToken);

			// Rows are copied into a List before binding. Cast and Single throw unless the report
			// has exactly one data source and that source is an ObjectDataSource.
			report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = processingDetails.ToList();
		}
	}
}
