using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.AnomalyTagReport
{
    /// <summary>
    /// An anomaly tag, printed as a print job: the handler sets the report's DataSource to the
    /// loaded AnomalyTagModel; it fills the IsReprint parameter.
    /// </summary>
    public class AnomalyTag : Report
    {
        public AnomalyTag()
        {
            ReportParameters.Add("IsReprint", ReportParameterType.Boolean, false);
        }
    }
}
