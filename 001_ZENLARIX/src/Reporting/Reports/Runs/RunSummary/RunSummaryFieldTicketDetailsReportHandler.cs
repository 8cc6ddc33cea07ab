/*
 * Feeds the run summary field-ticket report. Configure gathers the crop year, sites, plants, run
 * IDs or an ID range, handlers, varieties, one product type, date ranges, grower/field pairs and
 * tags from Filters into a single RunReportingFilters. It loads runs with field ticket details
 * through the injected run reporting module and binds them to the report's ObjectDataSource. The
 * constructor stores the module and passes the remaining providers to the base handler.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.RunSummaryReport;
using ZENLARIX.Reporting.Runs.RunSummary;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Runs.RunSummary
{
	/// <summary>
	/// Configure reads every type listed here from Filters. The crop year is read with Single, so
	/// it must occur exactly once. Each single-instance type that Configure reads with
	/// SingleOrDefault throws if two instances are present.
	/// </summary>
	[FilterBy(typeof(CropYearFilter), Required = true)]
	[FilterBy(typeof(SiteFilter))]
	[FilterBy(typeof(PlantFilter))]
	[FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new ZENLARIX.Models.TagEntityTypes[] { ZENLARIX.Models.TagEntityTypes.Grower, ZENLARIX.Models.TagEntityTypes.Run, ZENLARIX.Models.TagEntityTypes.Field })]
	[FilterBy(typeof(DateRangeFilter))]
	[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
	[FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
	[FilterBy(typeof(RunIDFilter), IsSingleInstance = true)]
	[FilterBy(typeof(RunIDRangeFilter), IsSingleInstance = true)]
	[FilterBy(typeof(ProductTypeFilter), IsSingleInstance = true)]
	[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]

	public class RunSummaryFieldTicketDetailsReportHandler : ReportHandler<RunSummaryFieldTicketDetailsReport>
	{
		// A fresh one-item list is returned on each read.
		public static List<(string Group, string Tab)> ReportGroups
				=> new List<(string Group, string Tab)>
				{
					(ZENLARIX.Models.ReportGroupConstants.RUNS, ZENLARIX.Models.ReportGroupConstants.OTHER)
				};

		private IRunReportingModule _module;

		public RunSummaryFieldTicketDetailsReportHandler(IRunReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
		{
			_module = module;
		}

		public override async Task Configure(RunSummaryFieldTicketDetailsReport report, CancellationToken cancellationToken)
		{
			var cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
			var siteIDFilter = this.Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
			var plantIDFilter = this.Filters.OfType<PlantFilter>().Select(x => x.PlantID).ToList();
			// This is null when no RunIDFilter is present. Any present list is forwarded
			// unchanged, even an empty one.
			var runIDsFilter = this.Filters.OfType<RunIDFilter>().SingleOrDefault()?.RunIDs;
			var runIDRangeFilter = this.Filters.OfType<RunIDRangeFilter>().SingleOrDefault();
			// Handler IDs from every selected handler are combined into one flat list.
			var handlerIDFilter = this.Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();
			var varietyIDsFilter = this.Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
			// The product type is null when no ProductTypeFilter is present. Since it is read with
			// SingleOrDefault, two such filters would throw.
			var productTypeFilter = this.Filters.OfType<ProductTypeFilter>().SingleOrDefault()?.ProductType;
			var tagEntitySelectFilter = this.Filters.OfType<EntitySelectionTagFilter>().ToList();
			var dateRanges = this.Filters.OfType<DateRangeFilter>().Select(x => new DateRange { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();
			// Each grower's fields become separate (grower, field) pairs. For example, grower 4
			// with fields 1 and 6 yields (4,1) and (4,6), and a grower with no fields yields none.
			var gfvFilters = this.Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).ToList().SelectMany(x => x.FieldIDs.ToList().Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

			// Any empty list becomes null. The run ID list and product type pass through as read.
			var filters = new RunReportingFilters
			{
				CropYear = cropYearFilter.CropYear,
				SiteIDs = siteIDFilter.Any() ? siteIDFilter : null,
				PlantIDs = plantIDFilter.Any() ? plantIDFilter : null,
				MinRunID = runIDRangeFilter?.MinRunID,
				MaxRunID = runIDRangeFilter?.MaxRunID,
				IDs = runIDsFilter,
				StaticVarietyIDs = varietyIDsFilter.Any() ? varietyIDsFilter : null,
				DateRanges = dateRanges.Any() ? dateRanges : null,
				GFVs = gfvFilters.Any() ? gfvFilters : null,
				HandlerIDs = handlerIDFilter.Any() ? handlerIDFilter : null,
				ProductType = productTypeFilter,
				TagFilters = tagEntitySelectFilter.Any() ? tagEntitySelectFilter : null
			};

			// The load is awaited through AsCancellableTask and CancelUsing with the caller's
			// token.
			var runs = await _module.LoadRunsWithFieldTicketDetails(filters).AsCancellableTask().CancelUsing(cancellationToken);

			// This binding requires exactly one data source of type ObjectDataSource, or Single
			// and Cast throw. The runs are copied to a List first.
			report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = runs.ToList();
		}
	}
}
