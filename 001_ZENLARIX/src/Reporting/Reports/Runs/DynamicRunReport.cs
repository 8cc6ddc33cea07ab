namespace ZENLARIX.Reporting.Reports.Runs
{
    /// <summary>
    /// A report of the runs from a full search, laid out from the user's column and group choices.
    /// </summary>
    public class DynamicRunReport : DynamicReport;
}
