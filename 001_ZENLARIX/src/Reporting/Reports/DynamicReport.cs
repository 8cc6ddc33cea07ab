using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENLARIX.Reporting.Reports
{
    /// <summary>
    /// The empty page that DynamicReportHandler fills: a report header section for the header
    /// sub-report, a detail section for the table it builds, and a page footer whose
    /// "pageInfoTextBox" it moves to the right on landscape pages. Letter paper with 0.25 in
    /// margins.
    /// </summary>
    public abstract class DynamicReport : Report
    {
        protected DynamicReport()
        {
            var pageFooter = new PageFooterSection { Name = "pageFooter", Height = Unit.Inch(0.8) };
            pageFooter.Items.Add(new TextBox
            {
                Name = "pageInfoTextBox",
                Location = new PointU(Unit.Inch(5.5), Unit.Inch(0.55)),
                Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.2)),
                Value = "Page {PageNumber} of {PageCount}"
            });
            Items.AddRange(new ReportItemBase[]
            {
                new ReportHeaderSection { Name = "reportHeader", Height = Unit.Inch(1.5) },
                new DetailSection { Name = "detail", Height = Unit.Inch(1) },
                pageFooter
            });
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            PageSettings.Margins = new MarginsU(Unit.Inch(0.25), Unit.Inch(0.25), Unit.Inch(0.25), Unit.Inch(0.25));
            Width = Unit.Inch(8);
        }
    }
}
