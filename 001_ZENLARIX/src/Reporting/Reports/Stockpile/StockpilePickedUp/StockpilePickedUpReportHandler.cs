/*
 * Builds the data behind the stockpile picked-up report. Configure reads the filters declared by
 * the FilterBy attributes from the base handler's Filters collection and folds them into one
 * StockpileReportingFilters object. It loads stockpile history through the injected module,
 * waiting under the caller's cancellation token, and binds the rows to the report's only
 * ObjectDataSource.
 */
using Telerik.Reporting;

using BriteLor.Utilities;

using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Models;
using ZENLARIX.Utilities;
using ZENLARIX.Services;
using ZENLARIX.Reporting.Models.Stockpile;

namespace ZENLARIX.Reporting.Reports.Stockpile.StockpilePickedUp
{
	/// <summary>
	/// Crop year is the only required filter, and Configure reads cropYearFilter.CropYear with no
	/// null check, so it depends on that filter being present.
	/// </summary>
	[FilterBy(typeof(CropYearFilter), Required = true)]
	[FilterBy(typeof(SiteFilter))]
	[FilterBy(typeof(LoadIDFilter), IsSingleInstance = true)]
	[FilterBy(typeof(LoadIdentifierFilter), IsSingleInstance = true)]
	[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
	[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
	[FilterBy(typeof(StockpileInOutDateRangeFilter), IsSingleInstance = true)]
	public class StockpilePickedUpReportHandler : ReportHandler<StockpilePickedUpReport>
	{	
	  private IStockpileReportingModule _module;

	  public StockpilePickedUpReportHandler(IStockpileReportingModule module, ICultureProvider cultureProvider,
      IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
      ITimeZoneProvider timeZoneProvider)
      : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
      _module = module;
	  }

    public override async Task Configure(StockpilePickedUpReport report, CancellationToken cancellationToken)
    {
      var cropYearFilter = Filters.OfType<CropYearFilter>().SingleOrDefault();
      var siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
      var loadIDs = Filters.OfType<LoadIDFilter>().SelectMany(x => x.LoadIDs).ToList();
      var loadIdentifiers = Filters.OfType<LoadIdentifierFilter>().SelectMany(x => x.LoadIdentifiers).ToList();
      var varietyIDs = Filters.OfType<MultipleVarietyFilter>()
        .SelectMany(x => x.SelectedVarieties)
        .Select(x => x.ID)
        .ToList();
      // The date range filter object is passed through unchanged and is null when no such filter
      // was chosen.
      var inAndOutDTS = Filters.OfType<StockpileInOutDateRangeFilter>().SingleOrDefault();

      // parse grower field filter gfv's
      var gfvs = Filters.OfType<MultipleGrowerFieldFilter>()
        .SelectMany(x => x.SelectedGrowerIDsWithFieldIDs)
        .ToList()
        .SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue
        {
          GrowerID = x.GrowerID,
          FieldID = y,
        }))
        .ToList();

      // Each empty ID list becomes null, so a filter the user left out reaches the module as null
      // rather than as an empty list. OnlyPickedUpLoads is fixed to true for this report.
      var filters = new StockpileReportingFilters
      {
        CropYear = cropYearFilter.CropYear,
        SiteIDs = siteIDs.Any() ? siteIDs : null,
        LoadIDs = loadIDs.Any() ? loadIDs : null,
        LoadIdentifiers = loadIdentifiers.Any() ? loadIdentifiers : null,
        StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
        GFVs = gfvs.Any() ? gfvs : null,
        InAndOutDTS = inAndOutDTS,
        OnlyPickedUpLoads = true
      };

      // The load is wrapped so that the token given to Configure can end the wait.
      var data = await _module.LoadStockpileHistory(filters)
        .AsCancellableTask()
        .CancelUsing(cancellationToken);

      // Cast throws if any data source is not an ObjectDataSource, and Single throws unless the
      // report defines exactly one.
      var objectDataSource = report.GetDataSources()
        .Cast<ObjectDataSource>()
        .Single();

      // The result is turned into a list before it is bound.
      objectDataSource.DataSource = data.ToList();
    }
  }
}
