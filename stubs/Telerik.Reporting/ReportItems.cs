// Stand-in for Telerik Reporting's object model (not the real product): report items, sections, text
// boxes, picture boxes, sub-reports and the item collection with its name search. Nothing is rendered.
using System.Collections.ObjectModel;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public abstract class ReportItemBase
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public string StyleName { get; set; }
        public Style Style { get; } = new();
        public ItemCollection Items { get; } = new();
        public BindingCollection Bindings { get; } = new();

        /// <summary>The child items of a report item.</summary>
        public class ItemCollection : Collection<ReportItemBase>
        {
            public void AddRange(ReportItemBase[] items)
            {
                foreach (var item in items)
                    Add(item);
            }

            /// <summary>All items named <paramref name="name"/>: the direct children, or with
            /// <paramref name="recursive"/> the items at any depth below the owner, in document order.</summary>
            public ReportItemBase[] Find(string name, bool recursive)
            {
                var found = new List<ReportItemBase>();
                Collect(this, name, recursive, found);
                return found.ToArray();
            }

            /// <summary>The first direct child of the given type (or a type derived from it), or null.</summary>
            public ReportItemBase FindItem(Type type) => this.FirstOrDefault(type.IsInstanceOfType);

            static void Collect(ItemCollection items, string name, bool recursive, List<ReportItemBase> found)
            {
                foreach (var item in items)
                {
                    if (item.Name == name)
                        found.Add(item);
                    if (recursive)
                        Collect(item.Items, name, true, found);
                }
            }
        }
    }

    /// <summary>An item placed on a section: Width and Height are the two halves of Size.</summary>
    public abstract class ReportItem : ReportItemBase
    {
        public PointU Location { get; set; }
        public SizeU Size { get; set; }

        public Unit Width
        {
            get => Size.Width;
            set => Size = new SizeU(value, Size.Height);
        }

        public Unit Height
        {
            get => Size.Height;
            set => Size = new SizeU(Size.Width, value);
        }
    }

    public abstract class ReportSectionBase : ReportItemBase
    {
        public Unit Height { get; set; }
    }

    public class DetailSection : ReportSectionBase
    {
    }

    public class ReportHeaderSection : ReportSectionBase
    {
    }

    public class PageFooterSection : ReportSectionBase
    {
    }

    public abstract class TextItemBase : ReportItem
    {
        public string Value { get; set; }
        public string Format { get; set; }
        public bool CanGrow { get; set; }
    }

    public class TextBox : TextItemBase
    {
    }

    public class HtmlTextBox : TextItemBase
    {
    }

    public class PictureBox : ReportItem
    {
        public string MimeType { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    /// <summary>Binds an item property to an expression such as "= Fields.Logo".</summary>
    public class Binding(string propertyPath, string expression)
    {
        public string PropertyPath { get; } = propertyPath;
        public string Expression { get; } = expression;
    }

    public class BindingCollection : Collection<Binding>
    {
    }

    public abstract class ReportSource
    {
    }

    /// <summary>Names the report class a sub-report shows, as an assembly-qualified type name.</summary>
    public class TypeReportSource : ReportSource
    {
        public string TypeName { get; set; }
    }

    public class SubReport : ReportItem
    {
        public ReportSource ReportSource { get; set; }
        public object DataSource { get; set; }
    }
}
