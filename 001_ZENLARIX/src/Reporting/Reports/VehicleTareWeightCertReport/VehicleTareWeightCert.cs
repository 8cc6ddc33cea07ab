using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.VehicleTareWeightCertReport
{
    /// <summary>
    /// A vehicle tare weight certificate, printed as a print job: the handler sets the report's
    /// DataSource to the loaded VehicleTareWeightCertModel.
    /// </summary>
    public class VehicleTareWeightCert : Report;
}
