using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.SiteTransferTagReport
{
    /// <summary>
    /// A site transfer tag, printed as a print job: the handler sets the report's DataSource to the
    /// loaded SiteTransferTagModel.
    /// </summary>
    public class SiteTransfer : Report;
}
