/*
 * Builds the predetermined truck tares report. Configure turns the selected license plate, owner
 * and carrier filters into a TruckReportFilters and reads the vehicle identifier chosen by the
 * sorting parameter. It publishes that identifier and the other one as report parameters. It then
 * loads rows from the truck reporting module and binds them as a list to the report's single
 * object data source. The vehicle identifier is kept in a field set during Configure and handed to
 * the module load.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Parameterizing;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using ZENLARIX.Utilities;

using static BriteLor.Utilities.EnumExtensionMethods;
using BriteLorReporting = ZENLARIX.Api.Reporting;

namespace ZENLARIX.Reporting.Reports.Trucks.PredeterminedTruckTares;

[FilterBy(typeof(TruckLicensePlateFilter), IsSingleInstance = true)]
[FilterBy(typeof(TruckOwnerFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleCarrierFilter), IsSingleInstance = true)]
[ParameterizeBy(typeof(VehicleIdentifierSortingParameter), null)]
public class PredeterminedTruckTaresReportHandler : ReportHandler<PredeterminedTruckTaresReport>
{
    private ITruckReportingModule _module;
    /// <summary>
    /// Assigned in Configure before the load call uses it, so it holds whatever the most recent
    /// Configure call read.
    /// </summary>
    private VehicleIdentifier _vehicleIdentifier;
    public PredeterminedTruckTaresReportHandler(ITruckReportingModule module, Services.ICultureProvider cultureProvider, Services.IWeightUnitProvider weightUnitProvider, Services.ISharedReportHeaderInformationProvider reportHeaderInformationProvider, Services.ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
       this._module = module;
    }

    public override async Task Configure(PredeterminedTruckTaresReport report, CancellationToken cancellationToken)
    {
        // Plates and owners are matched by their Description text, while carriers are matched by
        // ID.
        var licensePlates = this.Filters.OfType<TruckLicensePlateFilter>().SelectMany(x => x.SelectedLicensePlates).Select(x => x.Description).ToList();
        var owners = this.Filters.OfType<TruckOwnerFilter>().SelectMany(x => x.SelectedTruckOwners).Select(x => x.Description).ToList();
        var carrierIDs = this.Filters.OfType<MultipleCarrierFilter>().SelectMany(x => x.SelectedCarriers).Select(x => x.ID).ToList();

        // Single throws unless exactly one VehicleIdentifierSortingParameter is present.
        _vehicleIdentifier = this.Parameters.OfType<VehicleIdentifierSortingParameter >().Single().VehicleIdentifier;
        var reportParamVehicleIdentifier = _vehicleIdentifier.GetEnumDescription(); 
        // The alternate is the other of the two identifiers: MarkedNumber gives LicensePlate, and
        // LicensePlate or any other value gives MarkedNumber.
        string reportParamAlternateVehicleIdentifier = _vehicleIdentifier == VehicleIdentifier.MarkedNumber ? VehicleIdentifier.LicensePlate.GetEnumDescription(): VehicleIdentifier.MarkedNumber.GetEnumDescription();
        report.ReportParameters.Add("VehicleIdentifier", Telerik.Reporting.ReportParameterType.String, reportParamVehicleIdentifier);
        report.ReportParameters.Add("AlternateVehicleIdentifier",Telerik.Reporting.ReportParameterType.String, reportParamAlternateVehicleIdentifier);


        var filters = new TruckReportFilters
        {
            LicensePlates = licensePlates.Any() ? licensePlates : null,
             VehicleOwners = owners.Any() ? owners: null,
             CarrierIDs = carrierIDs.Any() ? carrierIDs : null,
        };


        var data = await _module.LoadPredeterminedTaresReport(_vehicleIdentifier, filters).AsCancellableTask()
            .CancelUsing(cancellationToken);

        // Single and the cast throw unless the report has exactly one data source and it is an
        // ObjectDataSource; ToList materialises the rows before they are bound.
        report.GetDataSources().Cast<Telerik.Reporting.ObjectDataSource>().Single().DataSource = data.ToList();
    }
}
