using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.BinTagReport
{
    /// <summary>
    /// A bin tag, printed as a print job: the handler sets the report's DataSource to the loaded
    /// BinTagModel; it fills the Logo and IsReprint parameters.
    /// </summary>
    public class BinTag : Report
    {
        public BinTag()
        {
            ReportParameters.Add("Logo", ReportParameterType.String, null);
            ReportParameters.Add("IsReprint", ReportParameterType.Boolean, false);
        }
    }

    /// <summary>
    /// A bin weight certificate, printed as a print job: the handler sets the report's DataSource
    /// to the loaded BinWeightCertModel.
    /// </summary>
    public class BinWeightCert : Report;
}
