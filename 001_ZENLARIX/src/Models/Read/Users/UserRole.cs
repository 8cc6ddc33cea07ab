/*
 * Describes a role by ID and description along with the permissions it grants, and reports changes
 * through NotifyPropertyChanged.
 */
using System.Collections.Generic;
using System;
using ZENLARIX.Security;

namespace ZENLARIX.Models.Read.Users;

/// <summary>
/// A named set of permissions.
/// </summary>
public class UserRole : AuditableModel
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
    private IEnumerable<Permission> _permissions;
    public IEnumerable<Permission> Permissions
    {
        get => _permissions;
        set
        {
            // For lists and arrays this is a reference check, so a different sequence with the
            // same permissions notifies; the sequence is kept as given, so a deferred LINQ query
            // runs again each time it is enumerated.
            if (object.Equals(_permissions, value))
                return;
            _permissions = value;
            NotifyPropertyChanged("Permissions");
        }
    }
}
