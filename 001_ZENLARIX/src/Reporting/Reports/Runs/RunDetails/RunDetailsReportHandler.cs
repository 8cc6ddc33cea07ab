/*
 * Feeds the run-details report with runs and their load and bin details. Configure turns each
 * filter type the handler accepts into a field of one RunReportingFilters: crop year, sites,
 * plants, varieties, grower/field pairs, a run ID list or range, date ranges and tags. It loads
 * runs through the injected run reporting module and binds them to the report's single
 * ObjectDataSource. The other providers go straight to the base handler.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.RunDetailReport;
using ZENLARIX.Reporting.Runs.RunDetails;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Runs.RunDetails
{
	/// <summary>
	/// Configure reads each type listed here from Filters. CropYearFilter is read with Single, and
	/// the run ID filters are read with SingleOrDefault, which throws if two instances are present.
	/// </summary>
	[FilterBy(typeof(CropYearFilter), Required = true)]
	[FilterBy(typeof(SiteFilter))]
	[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
	[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
	[FilterBy(typeof(DateRangeFilter))]
	[FilterBy(typeof(PlantFilter))]
	[FilterBy(typeof(RunIDFilter), IsSingleInstance = true)]
	[FilterBy(typeof(RunIDRangeFilter), IsSingleInstance = true)]
	[FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new ZENLARIX.Models.TagEntityTypes[] { ZENLARIX.Models.TagEntityTypes.Grower, ZENLARIX.Models.TagEntityTypes.Run, ZENLARIX.Models.TagEntityTypes.Field })]
	public class RunDetailsReportHandler : ReportHandler<RunDetailsReport>
	{
		// A new list is built on every read, holding one (Group, Tab) pair.
		public static List<(string Group, string Tab)> ReportGroups
				=> new List<(string Group, string Tab)>
				{
					(ZENLARIX.Models.ReportGroupConstants.RUNS, ZENLARIX.Models.ReportGroupConstants.OTHER)
				};

		private IRunReportingModule _module;

		public RunDetailsReportHandler(IRunReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
		{
			_module = module;
		}

		public override async Task Configure(RunDetailsReport report, CancellationToken cancellationToken)
		{
			var cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
			// Every SiteFilter adds one ID, so several sites can be combined. The same holds for
			// plants.
			var siteIDFilter = this.Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
			var plantIDFilter = this.Filters.OfType<PlantFilter>().Select(x => x.PlantID).ToList();
			var varietyIDsFilter = this.Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
			// This is null when no RunIDFilter is present. Unlike the other lists, it is passed on
			// as is, without the empty-to-null step.
			var runIDsFilter = this.Filters.OfType<RunIDFilter>().SingleOrDefault()?.RunIDs;
			// Min and max come from the same filter instance and are both null when the filter is
			// absent.
			var runIDRangeFilter = this.Filters.OfType<RunIDRangeFilter>().SingleOrDefault();
			var tagEntitySelectFilter = this.Filters.OfType<EntitySelectionTagFilter>().ToList();
			// Each DateRangeFilter becomes its own DateRange, so several separate periods can be
			// sent together.
			var dateRanges = this.Filters.OfType<DateRangeFilter>().Select(x => new DateRange { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();
			// Produces one grower/field pair per selected field. For example, grower 2 with fields
			// 5 and 9 gives (2,5) and (2,9).
			var gfvFilters = this.Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).ToList().SelectMany(x => x.FieldIDs.ToList().Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

			// An empty list becomes null here, so the module never receives an empty selection for
			// these criteria.
			var filters = new RunReportingFilters
			{
				CropYear = cropYearFilter.CropYear,
				SiteIDs = siteIDFilter.Any() ? siteIDFilter : null,
				PlantIDs = plantIDFilter.Any() ? plantIDFilter : null,
				StaticVarietyIDs = varietyIDsFilter.Any() ? varietyIDsFilter : null,
				GFVs = gfvFilters.Any() ? gfvFilters : null,
				MinRunID = runIDRangeFilter?.MinRunID,
				MaxRunID = runIDRangeFilter?.MaxRunID,
				IDs = runIDsFilter,
				DateRanges = dateRanges.Any() ? dateRanges : null,
				TagFilters = tagEntitySelectFilter.Any() ? tagEntitySelectFilter : null
			};

			var runs = await _module.LoadRunsWithLoadAndBinDetails(filters).AsCancellableTask().CancelUsing(cancellationToken);

			// Cast and Single require the report to expose exactly one data source, and it must be
			// an ObjectDataSource. ToList materialises the runs before binding.
			report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = runs.ToList();
		}
	}
}
