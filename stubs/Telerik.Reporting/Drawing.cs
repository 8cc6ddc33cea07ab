// Stand-in for Telerik Reporting's object model (not the real product): the Telerik.Reporting.Drawing
// types (units, sizes, styles, style rules) that ZENLARIX's reports and handlers call. Nothing is drawn.
using System.Collections.ObjectModel;

namespace Telerik.Reporting.Drawing
{
    public enum UnitType { Pixel = 1, Point, Pica, Inch, Mm, Cm }

    /// <summary>A length with its unit. Value is the number in that unit.</summary>
    public readonly struct Unit
    {
        public Unit(double value, UnitType type)
        {
            Value = (float)value;
            Type = type;
        }

        public float Value { get; }
        public UnitType Type { get; }

        public static Unit Inch(double value) => new(value, UnitType.Inch);
        public static Unit Point(double value) => new(value, UnitType.Point);

        public override string ToString() => $"{Value}{Type.ToString().ToLowerInvariant()}";
    }

    public readonly struct PointU
    {
        public PointU(Unit x, Unit y)
        {
            X = x;
            Y = y;
        }

        public Unit X { get; }
        public Unit Y { get; }
    }

    public readonly struct SizeU
    {
        public SizeU(Unit width, Unit height)
        {
            Width = width;
            Height = height;
        }

        public Unit Width { get; }
        public Unit Height { get; }
    }

    public readonly struct MarginsU
    {
        public MarginsU(Unit left, Unit right, Unit top, Unit bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public Unit Left { get; }
        public Unit Right { get; }
        public Unit Top { get; }
        public Unit Bottom { get; }
    }

    public enum HorizontalAlign { Left, Center, Right, Justify }

    public enum VerticalAlign { Top, Middle, Bottom }

    public enum BorderType { None, Solid, Dashed, Dotted, Double }

    public enum LineStyle { Solid, Dashed, Dotted }

    public enum ImageSizeMode { AutoSize, Center, Normal, ScaleProportional, Stretch }

    /// <summary>
    /// This stub's Font has no Name, Underline or Strikeout, unlike Telerik's Font, which has all
    /// three.
    /// </summary>
    public class Font
    {
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public Unit Size { get; set; } = Unit.Point(10);
    }

    /// <summary>
    /// Only Default is kept here; Telerik's BorderStyle also has Top, Bottom, Left and Right for
    /// each side.
    /// </summary>
    public class BorderStyle
    {
        public BorderType Default { get; set; }
    }

    /// <summary>
    /// This stub's Padding has only Left and Right, unlike Telerik's Padding, which also has Top
    /// and Bottom.
    /// </summary>
    public class Padding
    {
        public Unit Left { get; set; }
        public Unit Right { get; set; }
    }

    public class Style
    {
        public System.Drawing.Color BackgroundColor { get; set; }
        public System.Drawing.Color Color { get; set; }
        public BorderStyle BorderStyle { get; } = new();
        public Font Font { get; } = new();
        public Padding Padding { get; } = new();
        public HorizontalAlign TextAlign { get; set; }
        public VerticalAlign VerticalAlign { get; set; }
        public LineStyle LineStyle { get; set; }
        public bool Visible { get; set; } = true;
    }

    public interface ISelector
    {
    }

    /// <summary>Selects the report items of a type (or a type derived from it).</summary>
    public class TypeSelector(Type type) : ISelector
    {
        public Type Type { get; } = type;
    }

    public class SelectorCollection : Collection<ISelector>
    {
        public void AddRange(ISelector[] items)
        {
            foreach (var item in items)
                Add(item);
        }
    }

    public class StyleRule
    {
        public SelectorCollection Selectors { get; } = new();
        public Style Style { get; } = new();
    }
}
