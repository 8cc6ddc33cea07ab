using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.HashTagReport
{
    /// <summary>
    /// A hash tare tag, printed as a print job: the handler sets the report's DataSource to the
    /// loaded HashTareTagModel; it fills the Logo and IsReprint parameters.
    /// </summary>
    public class HashTareTag : Report
    {
        public HashTareTag()
        {
            ReportParameters.Add("Logo", ReportParameterType.String, null);
            ReportParameters.Add("IsReprint", ReportParameterType.Boolean, false);
        }
    }
}
