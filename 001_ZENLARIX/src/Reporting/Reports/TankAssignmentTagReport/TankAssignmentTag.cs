using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.TankAssignmentTagReport
{
    /// <summary>
    /// A tank assignment tag, printed as a print job: the handler sets the report's DataSource to
    /// the loaded TankAssignmentTagModel; it fills the IsReprint parameter.
    /// </summary>
    public class TankAssignmentTag : Report
    {
        public TankAssignmentTag()
        {
            ReportParameters.Add("IsReprint", ReportParameterType.Boolean, false);
        }
    }
}
