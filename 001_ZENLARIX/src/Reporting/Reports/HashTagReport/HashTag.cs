using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.HashTagReport
{
    /// <summary>
    /// A hash inventory tag, printed as a print job: the handler sets the report's DataSource to
    /// the loaded HashTagModel; it fills the Logo and IsReprint parameters.
    /// </summary>
    public class HashTag : Report
    {
        public HashTag()
        {
            ReportParameters.Add("Logo", ReportParameterType.String, null);
            ReportParameters.Add("IsReprint", ReportParameterType.Boolean, false);
        }
    }
}
