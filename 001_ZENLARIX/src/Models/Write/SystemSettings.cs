/*
 * Holds system settings to save as a dictionary from SystemSetting key to string value.
 */
using System.Collections.Generic;
using System;

namespace ZENLARIX.Models.Write;

/// <summary>
/// The system settings to save, by key.
/// </summary>
public class SystemSettings : EditableModel
{
    private Dictionary<SystemSetting, string> _settings;
    public Dictionary<SystemSetting, string> Settings
    {
        get => _settings;
        set
        {
            // Dictionary does not override Equals, so only replacing the dictionary object
            // notifies; editing entries in place raises nothing.
            if (object.Equals(_settings, value))
                return;
            _settings = value;
            NotifyPropertyChanged("Settings");
        }
    }
}
