namespace ZENLARIX.Reporting.Reports.Inventories
{
    /// <summary>
    /// A report of the inventory from a full search, laid out from the user's column and group
    /// choices.
    /// </summary>
    public class DynamicInventoryReport : DynamicReport;
}
