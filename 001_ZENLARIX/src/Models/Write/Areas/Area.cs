/*
 * Describes a storage area to save: its ID, its site, a description and whether it is a stockpile.
 * Each setter stores and notifies only on a change.
 */
using System;

namespace ZENLARIX.Models.Write.Areas;

/// <summary>
/// A storage area to save.
/// </summary>
public class Area : EditableModel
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
            // Ordinal match: a change in case or in trailing spaces counts as a new description.
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private bool _isStockpile;
    public bool IsStockpile
    {
        get => _isStockpile;
        set
        {
            // Booleans start false, so a new area is not a stockpile until set, and setting false
            // on a fresh instance notifies nothing.
            if (_isStockpile == value)
                return;
            _isStockpile = value;
            NotifyPropertyChanged("IsStockpile");
        }
    }
}
