using Telerik.Reporting;

namespace ZENLARIX.Reporting
{
    /// <summary>
    /// A pre-entry tag, printed as a print job: the handler sets the report's DataSource to the
    /// loaded PreEntryTagModel.
    /// </summary>
    public class PreEntryTag : Report;
}
