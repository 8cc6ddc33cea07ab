using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENLARIX.Reporting
{
    /// <summary>
    /// The shared report header at portrait width: ReportHeaderLandscape's design on an 8 in wide report, the
    /// 8.5 in portrait Letter page minus two 0.25 in margins. The title spans that width, and the right-hand
    /// text column starts at 5.5 in, so its 2.5 in ends at the 8 in edge.
    /// </summary>
    public class ReportHeader : ReportHeaderLandscape
    {
        public ReportHeader()
        {
            Name = "ReportHeader";
            PageSettings.Landscape = false;
            Width = Unit.Inch(8d);
            var title = (ReportItem)Items.Find("textBox31", true)[0];
            title.Size = new SizeU(Width, title.Size.Height);
            foreach (var name in new[] { "textBox1", "textBox2", "textBox3", "textBox4" })
            {
                var item = (ReportItem)Items.Find(name, true)[0];
                item.Location = new PointU(Unit.Inch(5.5d), item.Location.Y);
            }
        }
    }
}
