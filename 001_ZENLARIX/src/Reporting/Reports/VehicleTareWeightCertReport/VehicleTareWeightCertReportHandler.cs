/*
 * Produces a vehicle tare weight certificate for the single certificate ID given to the
 * constructor. Configure loads that certificate's model from the module and sets it as the
 * report's DataSource, with no filters or parameters involved.
 */
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering;
using ZENLARIX.Reporting.Reports.USDA;
using ZENLARIX.Reporting.Reports.VehicleTareWeightCertReport;
using Telerik.Reporting.Drawing;

using static BriteLor.Utilities.EnumExtensionMethods;


namespace ZENLARIX.Reporting.Reports.VehicleTareWeightCertReport;

[PrintJob(PrintJob.VehicleTareWeightCert)]

public class VehicleTareWeightCertReportHandler : ReportHandler<VehicleTareWeightCert>
{
    IVehicleTareWeightCertModule _module;
    /// <summary>
    /// Fixed for the handler's lifetime, so every Configure call loads this same certificate.
    /// </summary>
    int _weightCertID;

    public VehicleTareWeightCertReportHandler(IVehicleTareWeightCertModule module, Services.ICultureProvider cultureProvider, Services.IWeightUnitProvider weightUnitProvider, Services.ISharedReportHeaderInformationProvider reportHeaderInformationProvider, Services.ITimeZoneProvider timeZoneInfoProvider, int weightCertID) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
    {
        _module = module;
        _weightCertID = weightCertID;
    }

    public override async Task Configure(VehicleTareWeightCert report, CancellationToken cancellationToken)
    {
        ZENLARIX.Reporting.Models.VehicleTareWeightCertModel data = await this._module.LoadTag(this._weightCertID);
        // The model is bound to the report directly rather than to an inner object data source, as
        // the list-based handlers do.
        report.DataSource = data;
    }

}
