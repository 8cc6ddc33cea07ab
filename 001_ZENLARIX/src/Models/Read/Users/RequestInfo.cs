/*
 * Records the calling module's name and version plus a caller file path, member name and line
 * number, which together show where a request was sent from. Each setter skips storing and
 * notifying when the value is unchanged.
 */
using System;

namespace ZENLARIX.Models.Read.Users;

/// <summary>
/// Describes the caller of an API request, sent with every request.
/// </summary>
public class RequestInfo : BaseModel
{
    private string _module;
    public string Module
    {
        get => _module;
        set
        {
            if (string.Equals(_module, value, StringComparison.Ordinal))
                return;
            _module = value;
            NotifyPropertyChanged("Module");
        }
    }
    private Version _moduleVersion;
    public Version ModuleVersion
    {
        get => _moduleVersion;
        set
        {
            // Version overrides Equals to compare its components, so assigning a new Version(1, 2)
            // over an equal one returns early and notifies nothing.
            if (object.Equals(_moduleVersion, value))
                return;
            _moduleVersion = value;
            NotifyPropertyChanged("ModuleVersion");
        }
    }
    private string _callerFilePath;
    public string CallerFilePath
    {
        get => _callerFilePath;
        set
        {
            if (string.Equals(_callerFilePath, value, StringComparison.Ordinal))
                return;
            _callerFilePath = value;
            NotifyPropertyChanged("CallerFilePath");
        }
    }
    private string _callerMemberName;
    public string CallerMemberName
    {
        get => _callerMemberName;
        set
        {
            if (string.Equals(_callerMemberName, value, StringComparison.Ordinal))
                return;
            _callerMemberName = value;
            NotifyPropertyChanged("CallerMemberName");
        }
    }
    private int _callerLineNumber;
    public int CallerLineNumber
    {
        get => _callerLineNumber;
        set
        {
            // The line number is 0 until set, so assigning 0 to a fresh instance notifies nothing.
            if (_callerLineNumber == value)
                return;
            _callerLineNumber = value;
            NotifyPropertyChanged("CallerLineNumber");
        }
    }
}
