/*
 * Holds one change entry for a tank assignment: its own ID, the ID of the assignment it belongs
 * to, and a text description, notifying only on a real change.
 */
using System;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// One change to a tank assignment.
/// </summary>
public class TankAssignmentAudit : AuditableModel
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
    private int _tankAssignmentID;
    public int TankAssignmentID
    {
        get => _tankAssignmentID;
        set
        {
            if (_tankAssignmentID == value)
                return;
            _tankAssignmentID = value;
            NotifyPropertyChanged("TankAssignmentID");
        }
    }
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            // Ordinal comparison, so null to null is no change but null to an empty string is one.
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
}
