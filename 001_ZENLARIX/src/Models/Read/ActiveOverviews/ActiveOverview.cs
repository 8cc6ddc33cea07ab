/*
 * Holds one overview record as bindable properties on top of the audit stamp from AuditableModel.
 * Each setter compares the new value with the stored one and returns early when they match, so
 * PropertyChanged fires only on a real change, once per property, after the field is written.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews;

/// <summary>
/// A dashboard shown on an active overview screen.
/// </summary>
public class ActiveOverview : AuditableModel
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
            // Ordinal comparison is case-sensitive, so changing "Bay" to "bay" raises Description,
            // while two nulls count as equal and raise nothing.
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private int? _siteID;
    public int? SiteID
    {
        get => _siteID;
        set
        {
            // Lifted comparison: null to null is no change, but null to 0 is a change and
            // notifies.
            if (_siteID == value)
                return;
            _siteID = value;
            NotifyPropertyChanged("SiteID");
        }
    }
    private int? _plantID;
    public int? PlantID
    {
        get => _plantID;
        set
        {
            if (_plantID == value)
                return;
            _plantID = value;
            NotifyPropertyChanged("PlantID");
        }
    }
    private int _layoutIndex;
    public int LayoutIndex
    {
        get => _layoutIndex;
        set
        {
            if (_layoutIndex == value)
                return;
            _layoutIndex = value;
            NotifyPropertyChanged("LayoutIndex");
        }
    }
}
