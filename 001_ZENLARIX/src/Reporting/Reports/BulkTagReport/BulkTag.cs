using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.BulkTagReport
{
    /// <summary>
    /// A bulk tag, printed as a print job: the handler sets the report's DataSource to the loaded
    /// BulkTagModel.
    /// </summary>
    public class BulkTag : Report;
}
