// Stand-in for Telerik Reporting's object model (not the real product): the report, its page settings,
// style sheet, report parameters and data sources. A report is only built here; nothing renders it.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Globalization;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public abstract class DataSource
    {
        public string Name { get; set; }
    }

    /// <summary>A data source over objects: DataSource holds the rows (or, in a designer, the row type).</summary>
    public class ObjectDataSource : DataSource
    {
        public object DataSource { get; set; }
    }

    public enum ReportParameterType { Boolean, DateTime, Integer, Float, String }

    public class ReportParameter
    {
        public string Name { get; set; }
        public ReportParameterType Type { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameterCollection : Collection<ReportParameter>
    {
        /// <summary>The parameter with that name, or null when the report defines none.</summary>
        public ReportParameter this[string name] => this.FirstOrDefault(x => x.Name == name);

        public ReportParameter Add(string name, ReportParameterType type, object value)
        {
            var parameter = new ReportParameter { Name = name, Type = type, Value = value };
            Add(parameter);
            return parameter;
        }
    }

    public class PageSettings
    {
        public bool ContinuousPaper { get; set; }
        public bool Landscape { get; set; }
        public MarginsU Margins { get; set; } = new(Unit.Inch(1), Unit.Inch(1), Unit.Inch(1), Unit.Inch(1));
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;

        /// <summary>The sheet's size in inches, upright (width before height) whatever the orientation.</summary>
        public SizeU PaperSize => PaperKind switch
        {
            PaperKind.Legal => new SizeU(Unit.Inch(8.5), Unit.Inch(14)),
            PaperKind.A4 => new SizeU(Unit.Inch(8.27), Unit.Inch(11.69)),
            PaperKind.Tabloid => new SizeU(Unit.Inch(11), Unit.Inch(17)),
            _ => new SizeU(Unit.Inch(8.5), Unit.Inch(11)),
        };
    }

    public class StyleSheet : Collection<StyleRule>
    {
        public void AddRange(StyleRule[] rules)
        {
            foreach (var rule in rules)
                Add(rule);
        }
    }

    public class Report : ReportItemBase, ISupportInitialize
    {
        public object DataSource { get; set; }
        public CultureInfo Culture { get; set; }
        public Unit Width { get; set; }
        public PageSettings PageSettings { get; } = new();
        public StyleSheet StyleSheet { get; } = new();
        public ReportParameterCollection ReportParameters { get; } = new();

        /// <summary>Every data source component the report uses, each once: the report's own, then those of
        /// its tables and sub-reports at any depth. Values that are not data source components (such as a
        /// list put straight into a sub-report) are skipped.</summary>
        public IEnumerable<DataSource> GetDataSources()
        {
            var found = new List<DataSource>();
            Add(found, DataSource);
            Collect(Items, found);
            return found;
        }

        static void Collect(IEnumerable items, List<DataSource> found)
        {
            foreach (ReportItemBase item in items)
            {
                if (item is DataItem dataItem)
                    Add(found, dataItem.DataSource);
                else if (item is SubReport subReport)
                    Add(found, subReport.DataSource);
                Collect(item.Items, found);
            }
        }

        static void Add(List<DataSource> found, object value)
        {
            if (value is DataSource dataSource && !found.Contains(dataSource))
                found.Add(dataSource);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
