/*
 * Describes one grouping level of a report. It is a plain class that raises no notifications, and
 * its group header is shown by default.
 */
namespace ZENLARIX.Models.Read.Reporting
{
    public class ReportGroup
    {
        public int OrderID { get; set; }
        public string PropertyName { get; set; }
        public string HeaderDescription { get; set; }
        public bool ShowGroupHeader { get; set; } = true;
        public bool ShowGroupFooter { get; set; }
    }
}
