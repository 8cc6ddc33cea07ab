using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENLARIX.Reporting.Reports.TestReport
{
    /// <summary>
    /// The test print: one table, "dataTable", with a column each for the ID, Name and Description
    /// of the rows the handler binds to it.
    /// </summary>
    public class Report1 : Report
    {
        public Report1()
        {
            var table = new Table { Name = "dataTable" };
            table.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.2)));
            string[] fields = ["ID", "Name", "Description"];
            for (int column = 0; column < fields.Length; column++)
            {
                var cell = new TextBox { Name = $"{fields[column]}Cell", Value = $"=Fields.{fields[column]}" };
                table.Body.Columns.Add(new TableBodyColumn(Unit.Inch(2)));
                table.Body.SetCellContent(0, column, cell);
                table.Items.Add(cell);
            }

            var detail = new DetailSection { Name = "detail" };
            detail.Items.Add(table);
            Items.Add(detail);
        }
    }
}
