using System.Collections.Generic;
using System.Drawing.Printing;
using Telerik.Reporting;
using System.ComponentModel;
using Telerik.Reporting.Drawing;

namespace ZENLARIX.Reporting
{
    /// <summary>
    /// The shared report header at portrait width: ReportHeaderLandscape's design on an 8 in wide
    /// report.
    /// </summary>
    public class ReportHeader : Telerik.Reporting.Report
    {
        /// <summary>
        /// The 8 in report width is the 8.5 in portrait Letter page minus two 0.25 in margins. The
        /// right-hand text column starts at 5.5 in and is 2.5 in wide, so it ends at that 8 in edge.
        /// The title sits at 0.85 in, just below the 0.8 in logo, and ends at 1.2 in, inside the
        /// 1.3 in detail section.
        /// </summary>
        public ReportHeader()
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
            pictureBox1 = new Telerik.Reporting.PictureBox();
            textBox31 = new Telerik.Reporting.TextBox();
            textBox1 = new Telerik.Reporting.TextBox();
            textBox2 = new Telerik.Reporting.TextBox();
            textBox3 = new Telerik.Reporting.TextBox();
            textBox4 = new Telerik.Reporting.TextBox();
            this.objectDataSource1 = new Telerik.Reporting.ObjectDataSource();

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
            // pictureBox1
            // 
            pictureBox1.Bindings.Add(new Telerik.Reporting.Binding("Value", "= Fields.Logo"));
            pictureBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(0d));
            pictureBox1.MimeType = "image/jpeg";
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(4d), Telerik.Reporting.Drawing.Unit.Inch(0.8d));
            pictureBox1.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            // 
            // textBox31
            // 
            textBox31.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(0.85d));
            textBox31.Name = "textBox31";
            textBox31.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(8d), Telerik.Reporting.Drawing.Unit.Inch(0.35d));
            textBox31.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox31.Style.Font.Bold = true;
            textBox31.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(18d);
            textBox31.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox31.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            textBox31.StyleName = "Title";
            textBox31.Value = "= Fields.Title";
            // 
            // textBox1
            // 
            textBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.5d), Telerik.Reporting.Drawing.Unit.Inch(0d));
            textBox1.Name = "textBox1";
            textBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox1.Style.Font.Bold = true;
            textBox1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            textBox1.Value = "= Fields.HullerName";
            // 
            // textBox2
            // 
            textBox2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox2.Name = "textBox2";
            textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox2.Style.Font.Bold = true;
            textBox2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            textBox2.Value = "= Fields.StreetAddress";
            // 
            // textBox3
            // 
            textBox3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.5d), Telerik.Reporting.Drawing.Unit.Inch(0.4d));
            textBox3.Name = "textBox3";
            textBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox3.Style.Font.Bold = true;
            textBox3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            textBox3.Value = "= Fields.CityStateZip";
            // 
            // textBox4
            // 
            textBox4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.5d), Telerik.Reporting.Drawing.Unit.Inch(0.6d));
            textBox4.Name = "textBox4";
            textBox4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5d), Telerik.Reporting.Drawing.Unit.Inch(0.2d));
            textBox4.Style.Font.Bold = true;
            textBox4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            textBox4.Value = "= Fields.CropYearString";

            // 
            // objectDataSource1
            // 
            this.objectDataSource1.DataSource = typeof(ZENLARIX.Reporting.Models.ReportHeaderInformation);
            this.objectDataSource1.Name = "objectDataSource1";

            //
            // ReportHeader
            //
            this.DataSource = this.objectDataSource1;
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            detail});
            this.Name = "ReportHeader";
            this.PageSettings.ContinuousPaper = false;
            this.PageSettings.Landscape = false;
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Inch(0.25d), Telerik.Reporting.Drawing.Unit.Inch(0.25d), Telerik.Reporting.Drawing.Unit.Inch(0.25d), Telerik.Reporting.Drawing.Unit.Inch(0.25d));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.TextItemBase)),
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.HtmlTextBox))});
            styleRule1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2d);
            styleRule1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2d);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1});
            this.Width = Telerik.Reporting.Drawing.Unit.Inch(8d);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }


        #endregion

        /// <summary>
        /// Item values are bound by field name (Logo, Title, HullerName and so on) to
        /// ReportHeaderInformation.
        /// </summary>
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.PictureBox pictureBox1;
        private Telerik.Reporting.TextBox textBox31;
        private Telerik.Reporting.TextBox textBox1;
        private Telerik.Reporting.TextBox textBox2;
        private Telerik.Reporting.TextBox textBox3;
        private Telerik.Reporting.TextBox textBox4;
        private Telerik.Reporting.ObjectDataSource objectDataSource1;

    }
}
