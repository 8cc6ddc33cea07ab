/*
 * Builds the data for the predetermined trailer tares report. Configure turns the optional license
 * plate, owner and carrier filters into a TrailerReportFilters object and reads the required
 * sorting parameter to choose the vehicle identifier. It passes that identifier and its
 * counterpart to the report as string parameters, loads the trailer rows through the trailer
 * reporting module and binds them to the report's only ObjectDataSource.
 */
using Telerik.Reporting;

using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using ZENLARIX.Reporting.Parameterizing;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using BriteLor.Utilities;

using ZENLARIX.Reporting.Models.Trailers;

namespace ZENLARIX.Reporting.Reports.Trailers.PredeterminedTrailerTares
{
  [FilterBy(typeof(TrailerLicensePlateFilter), IsSingleInstance = true)]
  [FilterBy(typeof(TrailerOwnerFilter), IsSingleInstance = true)]
  [FilterBy(typeof(MultipleCarrierFilter), IsSingleInstance = true)]
  [ParameterizeBy(typeof(VehicleIdentifierSortingParameter))]
  public class PredeterminedTrailerTaresReportHandler : ReportHandler<PredeterminedTrailerTaresReport>
  {
    private ITrailerReportingModule _module;

    /// <summary>
    /// Set only inside Configure, so it holds no chosen value before Configure has run.
    /// </summary>
    private VehicleIdentifier _vehicleIdentifier;


    public PredeterminedTrailerTaresReportHandler(ITrailerReportingModule module, ICultureProvider cultureProvider,
      IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
      ITimeZoneProvider timeZoneProvider)
      : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
      _module = module;
    }

    public override async Task Configure(PredeterminedTrailerTaresReport report, CancellationToken cancellationToken)
    {
      // Plates and owners are matched by their Description text, while carriers are matched by ID.
      var licensePlates = Filters
        .OfType<TrailerLicensePlateFilter>()
        .SelectMany(x => x.SelectedLicensePlates)
        .Select(x => x.Description)
        .ToList();

      var trailerOwners = Filters
        .OfType<TrailerOwnerFilter>()
        .SelectMany(x => x.SelectedTrailerOwners)
        .Select(x => x.Description)
        .ToList();

      var carrierIDs = Filters
        .OfType<MultipleCarrierFilter>()
        .SelectMany(x => x.SelectedCarriers)
        .Select(x => x.ID)
        .ToList();

      // concrete props for the parameters because we need to sort the collection of trailer models by license plate
      // or mark number (or whatever else in the future)
      _vehicleIdentifier = Parameters
        .OfType<VehicleIdentifierSortingParameter>()
        .Single()
        .VehicleIdentifier;

      // Example: if MarkedNumber is chosen, the main parameter gets MarkedNumber's description and
      // the alternate gets LicensePlate's. Any other choice gets MarkedNumber's description as its
      // alternate.
      var reportParamVehicleIdentifier = _vehicleIdentifier.GetEnumDescription();
      var reportParamAlternateVehicleIdentifier = _vehicleIdentifier == VehicleIdentifier.MarkedNumber
        ? VehicleIdentifier.LicensePlate.GetEnumDescription()
        : VehicleIdentifier.MarkedNumber.GetEnumDescription();

      // set report params
      report.ReportParameters.Add("VehicleIdentifier", ReportParameterType.String, reportParamVehicleIdentifier);
      // Both names go to the report as string parameters: the chosen identifier and the other one
      // of the pair.
      report.ReportParameters.Add("AlternateVehicleIdentifier", ReportParameterType.String, reportParamAlternateVehicleIdentifier);

      // set module params
      var filter = new TrailerReportFilters
      {
        LicensePlates = licensePlates.Any() ? licensePlates : null,
        VehicleOwners = trailerOwners.Any() ? trailerOwners : null,
        CarrierIDs = carrierIDs.Any() ? carrierIDs : null
      };

      // The identifier is passed apart from the filter object because the module uses it to choose
      // how the rows are sorted.
      var dataModels = await _module.LoadPredeterminedTairesReport(_vehicleIdentifier, filter)
        .AsCancellableTask()
        .CancelUsing(cancellationToken);

      // Cast and Single throw unless the report's only data source is an ObjectDataSource.
      var objectDataSource = report.GetDataSources()
        .Cast<ObjectDataSource>()
        .Single();

      objectDataSource.DataSource = dataModels.ToList();
    }
  }
}
