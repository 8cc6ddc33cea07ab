/*
 * Describes the device a user logs in from with six strings: identifier, name, idiom, platform,
 * manufacturer and model. Every setter compares ordinally and notifies only when the text differs,
 * and null and empty count as different values.
 */
using System;

namespace ZENLARIX.Models.Write;

/// <summary>
/// Facts about the device a user logs in from.
/// </summary>
public class DeviceInformation : BaseModel
{
    private string _identifier;
    public string Identifier
    {
        get => _identifier;
        set
        {
            // Case matters: an identifier reported in another letter case is stored and notifies
            // as a new value.
            if (string.Equals(_identifier, value, StringComparison.Ordinal))
                return;
            _identifier = value;
            NotifyPropertyChanged("Identifier");
        }
    }
    private string _name;
    public string Name
    {
        get => _name;
        set
        {
            if (string.Equals(_name, value, StringComparison.Ordinal))
                return;
            _name = value;
            NotifyPropertyChanged("Name");
        }
    }
    private string _idiom;
    public string Idiom
    {
        get => _idiom;
        set
        {
            // Idiom is kept as free text, not as an enum, so any string is accepted.
            if (string.Equals(_idiom, value, StringComparison.Ordinal))
                return;
            _idiom = value;
            NotifyPropertyChanged("Idiom");
        }
    }
    private string _platform;
    public string Platform
    {
        get => _platform;
        set
        {
            // Platform and the other strings are stored as given, with no trimming or normalising.
            if (string.Equals(_platform, value, StringComparison.Ordinal))
                return;
            _platform = value;
            NotifyPropertyChanged("Platform");
        }
    }
    private string _manufacturer;
    public string Manufacturer
    {
        get => _manufacturer;
        set
        {
            if (string.Equals(_manufacturer, value, StringComparison.Ordinal))
                return;
            _manufacturer = value;
            NotifyPropertyChanged("Manufacturer");
        }
    }
    private string _model;
    public string Model
    {
        get => _model;
        set
        {
            if (string.Equals(_model, value, StringComparison.Ordinal))
                return;
            _model = value;
            NotifyPropertyChanged("Model");
        }
    }
}
