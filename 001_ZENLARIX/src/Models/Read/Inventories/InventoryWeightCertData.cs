/*
 * Holds the printed text of a weight certificate (grower, field, variety, handler, display ID and
 * where it was weighed), all as strings. Each setter compares ordinally and returns early on an
 * equal value, otherwise stores it and calls the inherited NotifyPropertyChanged with the
 * property's name. It derives from BaseModel rather than AuditableModel and has no ID of its own.
 */
using System;

namespace ZENLARIX.Models.Read.Inventories;

/// <summary>
/// The printed details of an inventory weight certificate.
/// </summary>
public class InventoryWeightCertData : BaseModel
{
    private string _growerName;
    public string GrowerName
    {
        get => _growerName;
        set
        {
            // string.Equals with null on both sides is true, so assigning null over null raises
            // nothing.
            if (string.Equals(_growerName, value, StringComparison.Ordinal))
                return;
            _growerName = value;
            NotifyPropertyChanged("GrowerName");
        }
    }
    private string _fieldName;
    public string FieldName
    {
        get => _fieldName;
        set
        {
            if (string.Equals(_fieldName, value, StringComparison.Ordinal))
                return;
            _fieldName = value;
            NotifyPropertyChanged("FieldName");
        }
    }
    private string _varietyDescription;
    public string VarietyDescription
    {
        get => _varietyDescription;
        set
        {
            if (string.Equals(_varietyDescription, value, StringComparison.Ordinal))
                return;
            _varietyDescription = value;
            NotifyPropertyChanged("VarietyDescription");
        }
    }
    private string _handlerName;
    public string HandlerName
    {
        get => _handlerName;
        set
        {
            if (string.Equals(_handlerName, value, StringComparison.Ordinal))
                return;
            _handlerName = value;
            NotifyPropertyChanged("HandlerName");
        }
    }
    private string _displayID;
    public string DisplayID
    {
        get => _displayID;
        set
        {
            if (string.Equals(_displayID, value, StringComparison.Ordinal))
                return;
            _displayID = value;
            NotifyPropertyChanged("DisplayID");
        }
    }
    private string _weighedAt;
    public string WeighedAt
    {
        get => _weighedAt;
        set
        {
            // WeighedAt is text, not a timestamp, so no date parsing or time-zone comparison
            // happens here; "x" and "X" count as different values.
            if (string.Equals(_weighedAt, value, StringComparison.Ordinal))
                return;
            _weighedAt = value;
            NotifyPropertyChanged("WeighedAt");
        }
    }
}
