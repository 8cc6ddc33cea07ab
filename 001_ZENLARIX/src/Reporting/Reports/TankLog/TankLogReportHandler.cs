/*
 * Builds the data for the tank log report. Configure reads the crop year, site, plant, variety,
 * grower field, date range and load filters and turns them into one TankAssignmentReportingFilters
 * object. It then loads tank assignments through the plant management module, waiting under the
 * caller's cancellation token, and binds them to the report's only ObjectDataSource.
 */
using Telerik.Reporting;

using BriteLor.Utilities;

using ZENLARIX.Api;
using ZENLARIX.Reporting.Filtering;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Models;
using ZENLARIX.Utilities;
using ZENLARIX.Services;

using ZENLARIX.Reporting.Models;

namespace ZENLARIX.Reporting.Reports.TankLog
{
  [FilterBy(typeof(CropYearFilter), Required = true)]
  [FilterBy(typeof(SiteFilter))]
  [FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
  [FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
  [FilterBy(typeof(DateRangeFilter))]
  [FilterBy(typeof(PlantFilter))]
  [FilterBy(typeof(LoadIDFilter), IsSingleInstance = true)]
  [FilterBy(typeof(LoadIDRangeFilter), IsSingleInstance = true)]
  [FilterBy(typeof(LoadIdentifierFilter), IsSingleInstance = true)]
  public class TankLogReportHandler : ReportHandler<TankLogReport>
  {
    private IPlantManagementModule _module;

    /// <summary>
    /// Builds a new one-entry list on every read, pairing the TANKS and OTHER group constants.
    /// </summary>
    public static List<(string, string)> ReportGroups
    {
      get
      {
        return new List<(string, string)>
        {
          (
            ReportGroupConstants.TANKS,
            ReportGroupConstants.OTHER 
          )
        };
      }
    }


    public TankLogReportHandler(IPlantManagementModule module, ICultureProvider cultureProvider,
      IWeightUnitProvider weightUnitProvider,
      ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider)
      : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
    {
      _module = module;
    }

    public override async Task Configure(TankLogReport report, CancellationToken cancellationToken)
    {
      // Single throws if the crop year filter is missing or appears more than once, which fits its
      // Required flag.
      var cropYearFilter = Filters.OfType<CropYearFilter>().Single();
      var siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
      var plantIDs = Filters.OfType<PlantFilter>().Select(x => x.PlantID).ToList();
      var varietyIDs = Filters.OfType<MultipleVarietyFilter>()
        .SelectMany(x => x.SelectedVarieties)
        .Select(x => x.ID)
        .ToList();
      // Unlike the lists above, the load identifiers and load IDs are not turned from empty to
      // null: they stay null only when no such filter exists.
      var loadIdentifiers = Filters.OfType<LoadIdentifierFilter>().SingleOrDefault()?.LoadIdentifiers;
      var loadIDs = Filters.OfType<LoadIDFilter>().SingleOrDefault()?.LoadIDs;
      // With no range filter, both MinLoadID and MaxLoadID below are null.
      var loadIDRange = Filters.OfType<LoadIDRangeFilter>().SingleOrDefault();
      // DateRangeFilter is not single-instance, so several ranges can be chosen, and each one
      // becomes its own DateRange.
      var dateRanges = Filters.OfType<DateRangeFilter>()
        .Select(x => new DateRange
        {
          StartDate = x.StartDate, 
          EndDate= x.EndDate
        }).ToList();
      // Flattens each grower's field list into grower-field pairs: a grower G with fields 10 and
      // 11 gives (G,10) and (G,11), and a grower with no field IDs gives none.
      var gfvs = Filters.OfType<MultipleGrowerFieldFilter>()
        .SelectMany(x => x.SelectedGrowerIDsWithFieldIDs)
        .ToList()
        .SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue
        {
          GrowerID = x.GrowerID,
          FieldID = y,
        }))
        .ToList();

      var filter = new TankAssignmentReportingFilters
      {
        CropYear = cropYearFilter.CropYear,
        GFVs = gfvs.Any() ? gfvs : null,
        StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
        PlantIDs = plantIDs.Any() ? plantIDs : null,
        LoadIDs = loadIDs,
        LoadIdentifiers = loadIdentifiers,
        MinLoadID = loadIDRange?.MinLoadID,
        MaxLoadID = loadIDRange?.MaxLoadID,
        SiteIDs = siteIDs.Any() ? siteIDs : null,
        DateRanges = dateRanges.Any() ? dateRanges : null,
      };

      // The load is wrapped so that the token given to Configure can end the wait.
      var data = await _module.LoadTankAssignmentsForReporting(filter)
        .AsCancellableTask()
        .CancelUsing(cancellationToken);

      // Cast throws on any data source that is not an ObjectDataSource, and Single throws unless
      // the report has exactly one.
      var objectDataSource = report.GetDataSources()
        .Cast<ObjectDataSource>()
        .Single();

      objectDataSource.DataSource = data.ToList();
    }
  }
}
