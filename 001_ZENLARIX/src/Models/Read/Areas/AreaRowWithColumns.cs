/*
 * Describes a row together with its columns: identifier, sequence number, description and a column
 * list. Unlike AreaRow it carries no area identifier. Each setter notifies only on a change.
 */
using System.Collections.Generic;
using System;

namespace ZENLARIX.Models.Read.Areas;

/// <summary>
/// An area row with its columns.
/// </summary>
public class AreaRowWithColumns : AuditableModel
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
    private int _sequenceNumber;
    public int SequenceNumber
    {
        get => _sequenceNumber;
        set
        {
            if (_sequenceNumber == value)
                return;
            _sequenceNumber = value;
            NotifyPropertyChanged("SequenceNumber");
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
    private List<AreaColumn> _columns;
    public List<AreaColumn> Columns
    {
        get => _columns;
        set
        {
            // Reference comparison on the list: changing items inside the current list raises
            // nothing. To signal a change, assign a different list instance.
            if (object.Equals(_columns, value))
                return;
            _columns = value;
            NotifyPropertyChanged("Columns");
        }
    }
}
