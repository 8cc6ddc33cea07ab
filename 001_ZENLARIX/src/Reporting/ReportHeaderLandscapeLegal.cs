/*
 * Lays out a landscape Legal report header: a stretched logo at top left, four bold right-aligned
 * lines for name, street, city/state/zip and crop year, and a bordered 18pt title beneath them.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using Telerik.Reporting;
using System.ComponentModel;
using Telerik.Reporting.Drawing;

namespace ZENLARIX.Reporting
{
    /// <summary>
    /// Summary description for ReportHeaderLandscapeLegal.
    /// </summary>
    public class ReportHeaderLandscapeLegal : Telerik.Reporting.Report
    {
        public ReportHeaderLandscapeLegal()
        {
            //
            // Required for telerik Reporting designer support
            //
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            detail = new Telerik.Reporting.DetailSection();
            textBox4 = new Telerik.Reporting.TextBox();
            textBox3 = new Telerik.Reporting.TextBox();
            textBox2 = new Telerik.Reporting.TextBox();
            textBox1 = new Telerik.Reporting.TextBox();
            textBox31 = new Telerik.Reporting.TextBox();
            pictureBox1 = new Telerik.Reporting.PictureBox();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            detail.Height = Telerik.Reporting.Drawing.Unit.Inch(1.3d);
            detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            pictureBox1,
            textBox31,
            textBox1,
            textBox2,
            textBox3,
            textBox4});
            detail.Name = "detail";
            // 
            // textBox4
            // 
            textBox4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(11d), Telerik.Reporting.Drawing.Unit.Inch(0.6d));
            textBox4.Name = "textBox4";
            textBox4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox4.Style.Font.Bold = true;
            textBox4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            textBox4.Value = "= Fields.CropYearString";
            // 
            // textBox3
            // 
            textBox3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(11d), Telerik.Reporting.Drawing.Unit.Inch(0.4d));
            textBox3.Name = "textBox3";
            textBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox3.Style.Font.Bold = true;
            textBox3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            textBox3.Value = "= Fields.CityStateZip";
            // 
            // textBox2
            // 
            textBox2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(11d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox2.Name = "textBox2";
            textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox2.Style.Font.Bold = true;
            textBox2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            textBox2.Value = "= Fields.StreetAddress";
            // 
            // textBox1
            // 
            textBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(11d), Telerik.Reporting.Drawing.Unit.Inch(0d));
            textBox1.Name = "textBox1";
            textBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox1.Style.Font.Bold = true;
            textBox1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            textBox1.Value = "= Fields.HullerName";
            // 
            // textBox31
            // 
            textBox31.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(0.85d));
            textBox31.Name = "textBox31";
            textBox31.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(13.5d), Telerik.Reporting.Drawing.Unit.Inch(0.35d));
            textBox31.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox31.Style.Font.Bold = true;
            textBox31.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(18d);
            textBox31.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox31.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            textBox31.StyleName = "Title";
            textBox31.Value = "= Fields.Title";
            // 
            // pictureBox1
            // 
            pictureBox1.Bindings.Add(new Telerik.Reporting.Binding("Value", "= Fields.Logo"));
            pictureBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(0d));
            pictureBox1.MimeType = "image/jpeg";
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(4d), Telerik.Reporting.Drawing.Unit.Inch(0.8d));
            pictureBox1.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            //
            // ReportHeaderLandscapeLegal
            //
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            detail});
            this.Name = "ReportHeaderLandscapeLegal";
            this.PageSettings.ContinuousPaper = false;
            this.PageSettings.Landscape = true;
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Inch(0.25d), Telerik.Reporting.Drawing.Unit.Inch(0.25d), Telerik.Reporting.Drawing.Unit.Inch(0.25d), Telerik.Reporting.Drawing.Unit.Inch(0.25d));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Legal;
            styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.TextItemBase)),
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.HtmlTextBox))});
            styleRule1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2d);
            styleRule1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2d);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1});
            this.Width = Telerik.Reporting.Drawing.Unit.Inch(13.5d);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }


        #endregion

        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.PictureBox pictureBox1;
        private Telerik.Reporting.TextBox textBox31;
        /// <summary>
        /// Right-column boxes start at 11 in, so their 2.5 in width ends at 13.5 in, the body width
        /// left after two 0.25 in margins on the 14 in page.
        /// </summary>
        private Telerik.Reporting.TextBox textBox1;
        private Telerik.Reporting.TextBox textBox2;
        private Telerik.Reporting.TextBox textBox3;
        private Telerik.Reporting.TextBox textBox4;

    }
}
