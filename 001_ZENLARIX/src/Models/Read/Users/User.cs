/*
 * Represents a user account with a display name, a login name, two administrator flags and the
 * list of roles it holds; each setter notifies only on a real change.
 */
using System.Collections.Generic;
using System;

namespace ZENLARIX.Models.Read.Users;

/// <summary>
/// A user with the roles that grant its permissions.
/// </summary>
public class User : AuditableModel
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
    private string _name;
    public string Name
    {
        get => _name;
        set
        {
            if (string.Equals(_name, value, StringComparison.Ordinal))
                return;
            _name = value;
            NotifyPropertyChanged("Name");
        }
    }
    private string _username;
    public string Username
    {
        get => _username;
        set
        {
            // Username compares ordinally, so a change in letter case alone counts as a change.
            if (string.Equals(_username, value, StringComparison.Ordinal))
                return;
            _username = value;
            NotifyPropertyChanged("Username");
        }
    }
    private bool _isAdministrator;
    public bool IsAdministrator
    {
        get => _isAdministrator;
        set
        {
            if (_isAdministrator == value)
                return;
            _isAdministrator = value;
            NotifyPropertyChanged("IsAdministrator");
        }
    }
    private bool _isSuperAdministrator;
    public bool IsSuperAdministrator
    {
        get => _isSuperAdministrator;
        set
        {
            if (_isSuperAdministrator == value)
                return;
            _isSuperAdministrator = value;
            NotifyPropertyChanged("IsSuperAdministrator");
        }
    }
    /// <summary>
    /// The list is stored by reference, so every holder of that list sees later edits to it.
    /// </summary>
    private List<UserRole> _userRoles;
    public List<UserRole> UserRoles
    {
        get => _userRoles;
        set
        {
            // List<T> does not override Equals, so this is a reference check: a different list
            // with identical items notifies, while adding to or removing from the stored list
            // notifies nothing.
            if (object.Equals(_userRoles, value))
                return;
            _userRoles = value;
            NotifyPropertyChanged("UserRoles");
        }
    }
}
