/*
 * Describes a plant to save by ID, site ID and description, and notifies on each real change.
 */
using System;

namespace ZENLARIX.Models.Write.Plants;

/// <summary>
/// A plant to save.
/// </summary>
public class Plant : EditableModel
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
    private int _siteID;
    public int SiteID
    {
        get => _siteID;
        set
        {
            // SiteID defaults to 0 and is stored without any check that the site exists.
            if (_siteID == value)
                return;
            _siteID = value;
            NotifyPropertyChanged("SiteID");
        }
    }
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            // Ordinal match: a rename that only changes case notifies.
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
}
