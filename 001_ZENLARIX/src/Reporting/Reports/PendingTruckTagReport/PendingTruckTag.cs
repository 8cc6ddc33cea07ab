using Telerik.Reporting;

namespace ZENLARIX.Reporting
{
    /// <summary>
    /// A pending truck tag, printed as a print job: the handler sets the report's DataSource to the
    /// loaded PendingTruckTagModel.
    /// </summary>
    public class PendingTruckTag : Report;
}
