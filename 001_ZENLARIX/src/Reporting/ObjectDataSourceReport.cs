using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENLARIX.Reporting
{
    /// <summary>
    /// The plain layout of the list reports: the shared header sub-report ("headerSubreport", the
    /// portrait ReportHeader) in the report header, a detail section over one object data source of
    /// rowType rows, and the DefaultWeightUnit and ReportDisclaimer parameters that ReportHandler
    /// fills. The handler binds the loaded rows to the data source.
    /// </summary>
    public abstract class ObjectDataSourceReport : Report
    {
        protected ObjectDataSourceReport(Type rowType)
        {
            var reportHeader = new ReportHeaderSection { Name = "reportHeader", Height = Unit.Inch(1.3) };
            reportHeader.Items.Add(new SubReport
            {
                Name = "headerSubreport",
                Size = new SizeU(Unit.Inch(8), Unit.Inch(1.3)),
                ReportSource = new TypeReportSource { TypeName = typeof(ReportHeader).AssemblyQualifiedName }
            });
            Items.AddRange(new ReportItemBase[] { reportHeader, new DetailSection { Name = "detail", Height = Unit.Inch(0.2) } });

            DataSource = new ObjectDataSource { Name = "objectDataSource1", DataSource = rowType };
            ReportParameters.Add("DefaultWeightUnit", ReportParameterType.String, null);
            ReportParameters.Add("ReportDisclaimer", ReportParameterType.String, null);
            Width = Unit.Inch(8);
        }
    }
}
