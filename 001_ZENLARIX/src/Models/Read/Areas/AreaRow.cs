/*
 * Describes one row by its identifier, the area it belongs to, a sequence number and a
 * description. Each setter stores the value and calls NotifyPropertyChanged only when it differs.
 */
using System;

namespace ZENLARIX.Models.Read.Areas;

/// <summary>
/// A row of an area.
/// </summary>
public class AreaRow : AuditableModel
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
    private int _areaID;
    public int AreaID
    {
        get => _areaID;
        set
        {
            if (_areaID == value)
                return;
            _areaID = value;
            NotifyPropertyChanged("AreaID");
        }
    }
    private int _sequenceNumber;
    public int SequenceNumber
    {
        get => _sequenceNumber;
        set
        {
            // The number is taken as given; uniqueness and order among the area's rows are not
            // checked here, and zero or negative values are accepted.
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
            // Case-sensitive ordinal check: "Row A" over "row a" is a change and notifies.
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
}
