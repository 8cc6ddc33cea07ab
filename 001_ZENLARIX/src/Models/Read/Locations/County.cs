/*
 * Pairs a county's ID with its description; setters skip equal values, compare the description by
 * ordinal rules so case matters, and otherwise store the value and raise a change notice.
 */
using System;

namespace ZENLARIX.Models.Read.Locations;

/// <summary>
/// A county for addresses.
/// </summary>
public class County : AuditableModel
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
}
