using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.DispatchTagReport
{
    /// <summary>
    /// A dispatch tag, printed as a print job: the handler sets the report's DataSource to the
    /// loaded DispatchTagModel.
    /// </summary>
    public class DispatchTag : Report;
}
