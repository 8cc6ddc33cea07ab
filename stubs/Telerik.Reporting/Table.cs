// Stand-in for Telerik Reporting's object model (not the real product): data items and the table
// (body rows and columns, cells, row and column groups, groupings and sortings). Nothing is rendered.
using System.Collections.ObjectModel;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public abstract class DataItem : ReportItem
    {
        public object DataSource { get; set; }
    }

    public enum SortDirection { Asc, Desc }

    public class Sorting(string expression, SortDirection direction = SortDirection.Asc)
    {
        public string Expression { get; } = expression;
        public SortDirection Direction { get; } = direction;
    }

    public class SortingCollection : Collection<Sorting>
    {
    }

    /// <summary>Groups data rows by an expression; a null expression makes a detail group (one per row).</summary>
    public class Grouping(string expression)
    {
        public string Expression { get; } = expression;
    }

    public class GroupingCollection : Collection<Grouping>
    {
    }

    public class TableGroup
    {
        public string Name { get; set; }
        public ReportItemBase ReportItem { get; set; }
        public GroupingCollection Groupings { get; } = new();
        public SortingCollection Sortings { get; } = new();
        public TableGroupCollection ChildGroups { get; } = new();
    }

    public class TableGroupCollection : Collection<TableGroup>
    {
    }

    public class TableBodyRow(Unit height)
    {
        public Unit Height { get; } = height;
    }

    public class TableBodyColumn(Unit width)
    {
        public Unit Width { get; } = width;
    }

    /// <summary>The item placed in a body cell and how many rows and columns it spans.</summary>
    public class TableCell(ReportItem reportItem, int rowSpan, int columnSpan)
    {
        public ReportItem ReportItem { get; } = reportItem;
        public int RowSpan { get; } = rowSpan;
        public int ColumnSpan { get; } = columnSpan;
    }

    public class TableBody
    {
        readonly Dictionary<(int Row, int Column), TableCell> _cells = new();

        public Collection<TableBodyRow> Rows { get; } = new();
        public Collection<TableBodyColumn> Columns { get; } = new();

        /// <summary>The cell at a row and column index, or null when nothing was placed there.</summary>
        public TableCell this[int rowIndex, int columnIndex] => _cells.GetValueOrDefault((rowIndex, columnIndex));

        public void SetCellContent(int rowIndex, int columnIndex, ReportItem item) =>
            SetCellContent(rowIndex, columnIndex, item, 1, 1);

        /// <summary>Places an item in a cell, replacing what was there.</summary>
        public void SetCellContent(int rowIndex, int columnIndex, ReportItem item, int rowSpan, int columnSpan) =>
            _cells[(rowIndex, columnIndex)] = new TableCell(item, rowSpan, columnSpan);
    }

    public class Table : DataItem
    {
        public TableBody Body { get; } = new();
        public TableGroupCollection RowGroups { get; } = new();
        public TableGroupCollection ColumnGroups { get; } = new();
        public SortingCollection Sortings { get; } = new();
        public bool ColumnHeadersPrintOnEveryPage { get; set; }
    }
}
