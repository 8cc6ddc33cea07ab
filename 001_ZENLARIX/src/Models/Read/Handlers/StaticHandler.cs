/*
 * A static handler record: an ID, a name and two independent flags, IsALHP and IsLANSALIX. Each
 * setter returns on an equal value; otherwise it stores the value and calls NotifyPropertyChanged
 * with the property's name.
 */
using System;

namespace ZENLARIX.Models.Read.Handlers;

/// <summary>
/// A handler known to every crop year.
/// </summary>
public class StaticHandler : AuditableModel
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
    /// <summary>
    /// Both flags default to false and do not exclude each other; nothing here stops both from
    /// being true.
    /// </summary>
    private bool _isALHP;
    public bool IsALHP
    {
        get => _isALHP;
        set
        {
            if (_isALHP == value)
                return;
            _isALHP = value;
            NotifyPropertyChanged("IsALHP");
        }
    }
    private bool _isLANSALIX;
    public bool IsLANSALIX
    {
        get => _isLANSALIX;
        set
        {
            if (_isLANSALIX == value)
                return;
            _isLANSALIX = value;
            NotifyPropertyChanged("IsLANSALIX");
        }
    }
}
