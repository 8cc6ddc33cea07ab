/*
 * Identifies a signed-in session by device ID, user ID and user name; LoginResult carries it in
 * UserInfo. The setters skip the update when the value is unchanged.
 */
using System;

namespace ZENLARIX.Models.Read.Users;

/// <summary>
/// The signed-in user and device of a session.
/// </summary>
public class UserSessionInfo : BaseModel
{
    private int _deviceID;
    public int DeviceID
    {
        get => _deviceID;
        set
        {
            if (_deviceID == value)
                return;
            _deviceID = value;
            NotifyPropertyChanged("DeviceID");
        }
    }
    private int _userID;
    public int UserID
    {
        get => _userID;
        set
        {
            // Both IDs default to 0, so an unset ID looks the same as one set to 0.
            if (_userID == value)
                return;
            _userID = value;
            NotifyPropertyChanged("UserID");
        }
    }
    private string _username;
    public string Username
    {
        get => _username;
        set
        {
            if (string.Equals(_username, value, StringComparison.Ordinal))
                return;
            _username = value;
            NotifyPropertyChanged("Username");
        }
    }
}
