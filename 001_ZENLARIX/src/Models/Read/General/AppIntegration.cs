/*
 * Describes an outside application integration by identifier, description and usage type. Each
 * setter notifies only when the value changes.
 */
using System;

namespace ZENLARIX.Models.Read.General;

/// <summary>
/// An outside application integration.
/// </summary>
public class AppIntegration : AuditableModel
{
    private int _iD;
    public int ID
    {
        get => _iD;
        set
        {
            if (_iD == value)
                return;
            _iD = value;
            NotifyPropertyChanged("ID");
        }
    }
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private AppIntegrationUsageType _usageType;
    public AppIntegrationUsageType UsageType
    {
        get => _usageType;
        set
        {
            // Enum values compare by their underlying number; setting the same value raises
            // nothing.
            if (_usageType == value)
                return;
            _usageType = value;
            NotifyPropertyChanged("UsageType");
        }
    }
}
