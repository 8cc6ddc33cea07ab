/*
 * Describes one column of a generated report: the property it reads, header text, aggregate,
 * alignment, format, optional width and whether it can grow. Setters notify only when the value
 * really changes. The aggregate and alignment are free strings that this class does not check.
 */
using System;

namespace ZENLARIX.Models.Read.Reporting;

/// <summary>
/// One column of a generated report.
/// </summary>
public class ReportColumn : BaseModel
{
    private string _propertyName;
    public string PropertyName
    {
        get => _propertyName;
        set
        {
            if (string.Equals(_propertyName, value, StringComparison.Ordinal))
                return;
            _propertyName = value;
            NotifyPropertyChanged("PropertyName");
        }
    }
    private string _headerDescription;
    public string HeaderDescription
    {
        get => _headerDescription;
        set
        {
            if (string.Equals(_headerDescription, value, StringComparison.Ordinal))
                return;
            _headerDescription = value;
            NotifyPropertyChanged("HeaderDescription");
        }
    }
    /// <summary>
    /// A plain string, not checked against any fixed set of functions here; null means none is set.
    /// </summary>
    private string _aggregateFunction;
    public string AggregateFunction
    {
        get => _aggregateFunction;
        set
        {
            if (string.Equals(_aggregateFunction, value, StringComparison.Ordinal))
                return;
            _aggregateFunction = value;
            NotifyPropertyChanged("AggregateFunction");
        }
    }
    private string _textAlignment;
    public string TextAlignment
    {
        get => _textAlignment;
        set
        {
            if (string.Equals(_textAlignment, value, StringComparison.Ordinal))
                return;
            _textAlignment = value;
            NotifyPropertyChanged("TextAlignment");
        }
    }
    /// <summary>
    /// Held by reference, so changing Format.Value in place changes the column's format without
    /// raising a notification.
    /// </summary>
    private ReportColumnFormat _format;
    public ReportColumnFormat Format
    {
        get => _format;
        set
        {
            // ReportColumnFormat defines no == operator, so this compares references: a new object
            // with the same Value, say "N2" replacing another "N2", still notifies.
            if (_format == value)
                return;
            _format = value;
            NotifyPropertyChanged("Format");
        }
    }
    /// <summary>
    /// Null means no width is set; 0 is a different value and notifies when it replaces null.
    /// </summary>
    private double? _reportColumnWidth;
    public double? ReportColumnWidth
    {
        get => _reportColumnWidth;
        set
        {
            // With double, NaN never equals NaN, so assigning NaN again always raises a
            // notification.
            if (_reportColumnWidth == value)
                return;
            _reportColumnWidth = value;
            NotifyPropertyChanged("ReportColumnWidth");
        }
    }
    private bool _canGrow;
    public bool CanGrow
    {
        get => _canGrow;
        set
        {
            if (_canGrow == value)
                return;
            _canGrow = value;
            NotifyPropertyChanged("CanGrow");
        }
    }
}

/// <summary>
/// A display format chosen for a report column; Value is the .NET format string (e.g. "N2").
/// </summary>
public class ReportColumnFormat
{
    /// <summary>
    /// No change notification here, unlike ReportColumn; setting Value does not update any column
    /// bound to it.
    /// </summary>
    public string Value { get; set; }
}
