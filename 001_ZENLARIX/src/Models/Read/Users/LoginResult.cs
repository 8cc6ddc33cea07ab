/*
 * Carries the auth token, the refresh token and the session info that a sign-in returns; each
 * setter stores and notifies only when the value differs from the current one.
 */
using System;

namespace ZENLARIX.Models.Read.Users;

/// <summary>
/// The answer to a sign-in: the token for later calls and the session it opened.
/// </summary>
public class LoginResult : BaseModel
{
    private string _authToken;
    public string AuthToken
    {
        get => _authToken;
        set
        {
            // Ordinal comparison is case-sensitive, so a token that differs only in letter case
            // counts as a change and notifies; two nulls are equal.
            if (string.Equals(_authToken, value, StringComparison.Ordinal))
                return;
            _authToken = value;
            NotifyPropertyChanged("AuthToken");
        }
    }
    private string _refreshToken;
    public string RefreshToken
    {
        get => _refreshToken;
        set
        {
            if (string.Equals(_refreshToken, value, StringComparison.Ordinal))
                return;
            _refreshToken = value;
            NotifyPropertyChanged("RefreshToken");
        }
    }
    private UserSessionInfo _userInfo;
    public UserSessionInfo UserInfo
    {
        get => _userInfo;
        set
        {
            if (object.Equals(_userInfo, value))
                return;
            _userInfo = value;
            NotifyPropertyChanged("UserInfo");
        }
    }
}
