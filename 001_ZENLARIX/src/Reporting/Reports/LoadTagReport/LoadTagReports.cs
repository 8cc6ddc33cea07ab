using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.LoadTagReport
{
    /// <summary>
    /// A load tag, printed as a print job: the handler sets the report's DataSource to the loaded
    /// LoadTagModel.
    /// </summary>
    public class LoadTag : Report;

    /// <summary>
    /// A load weight certificate, printed as a print job: the handler sets the report's DataSource
    /// to the loaded LoadWeightCertModel.
    /// </summary>
    public class LoadWeightCert : Report;

    /// <summary>
    /// A delivery receipt, printed as a print job: the handler sets the report's DataSource to the
    /// loaded DeliveryReceiptModel; it fills the Logo parameter.
    /// </summary>
    public class DeliveryReceipt : Report
    {
        public DeliveryReceipt()
        {
            ReportParameters.Add("Logo", ReportParameterType.String, null);
        }
    }
}
