/*
 * Holds a colour entry as an ID, a label and a colour string, each raising PropertyChanged only
 * when its value actually changes.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A colour used by the overview widgets.
/// </summary>
public class AOColor : BaseModel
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
    private string _color;
    public string Color
    {
        get => _color;
        set
        {
            // Compared ordinally, so a change only in letter case still counts as new and raises
            // Color; null to null raises nothing.
            if (string.Equals(_color, value, StringComparison.Ordinal))
                return;
            _color = value;
            NotifyPropertyChanged("Color");
        }
    }
}
