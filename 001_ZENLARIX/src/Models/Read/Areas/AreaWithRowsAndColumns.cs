/*
 * Describes an area with its nested rows, each carrying its own columns. Each setter stores and
 * notifies only when the new value differs.
 */
using System.Collections.Generic;
using System;

namespace ZENLARIX.Models.Read.Areas;

/// <summary>
/// An area with its rows and their columns.
/// </summary>
public class AreaWithRowsAndColumns : AuditableModel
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
    private List<AreaRowWithColumns> _rows;
    public List<AreaRowWithColumns> Rows
    {
        get => _rows;
        set
        {
            // Reference check: editing the existing list in place does not notify, so swap in a
            // new list to signal a change.
            if (object.Equals(_rows, value))
                return;
            _rows = value;
            NotifyPropertyChanged("Rows");
        }
    }
}
