/*
 * Holds one error a client reports, with its detail text and whether it was unhandled. The setters
 * skip unchanged values and otherwise notify by property name.
 */
using System;

namespace ZENLARIX.Models.Write.Stat;

/// <summary>
/// An error reported by a client.
/// </summary>
public class ErrorLog : EditableModel
{
    private string _details;
    public string Details
    {
        get => _details;
        set
        {
            // The comparison is ordinal, so details that differ only in case are stored as a
            // change.
            if (string.Equals(_details, value, StringComparison.Ordinal))
                return;
            _details = value;
            NotifyPropertyChanged("Details");
        }
    }
    private bool _isUnhandled;
    public bool IsUnhandled
    {
        get => _isUnhandled;
        set
        {
            if (_isUnhandled == value)
                return;
            _isUnhandled = value;
            NotifyPropertyChanged("IsUnhandled");
        }
    }
}
