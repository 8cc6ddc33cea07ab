namespace ZENLARIX.Reporting.Reports.Loads
{
    /// <summary>
    /// A report of the loads from a full search, laid out from the user's column and group choices.
    /// </summary>
    public class DynamicLoadReport : DynamicReport;
}
