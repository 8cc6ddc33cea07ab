/*
 * Holds server values read at start-up: the current crop year, the default site, the huller
 * identifier and name, and a time zone string. Each setter compares with the stored value and
 * calls NotifyPropertyChanged only on a change.
 */
using System;

namespace ZENLARIX.Models.Read.General;

/// <summary>
/// Server facts the app reads at start-up.
/// </summary>
public class ServerInfo : BaseModel
{
    private int _currentCropYear;
    public int CurrentCropYear
    {
        get => _currentCropYear;
        set
        {
            if (_currentCropYear == value)
                return;
            _currentCropYear = value;
            NotifyPropertyChanged("CurrentCropYear");
        }
    }
    private int _defaultSiteID;
    public int DefaultSiteID
    {
        get => _defaultSiteID;
        set
        {
            // A site identifier with no check against any loaded sites; any int, including 0, is
            // stored.
            if (_defaultSiteID == value)
                return;
            _defaultSiteID = value;
            NotifyPropertyChanged("DefaultSiteID");
        }
    }
    private int _hullerID;
    public int HullerID
    {
        get => _hullerID;
        set
        {
            if (_hullerID == value)
                return;
            _hullerID = value;
            NotifyPropertyChanged("HullerID");
        }
    }
    private string _hullerName;
    public string HullerName
    {
        get => _hullerName;
        set
        {
            if (string.Equals(_hullerName, value, StringComparison.Ordinal))
                return;
            _hullerName = value;
            NotifyPropertyChanged("HullerName");
        }
    }
    private string _timeZone;
    public string TimeZone
    {
        get => _timeZone;
        set
        {
            // Kept as plain text and compared ordinally, so a different letter case counts as a
            // change. It is not parsed or validated here.
            if (string.Equals(_timeZone, value, StringComparison.Ordinal))
                return;
            _timeZone = value;
            NotifyPropertyChanged("TimeZone");
        }
    }
}
