/*
 * Describes a grower for reading: its ID, an optional legacy ID, whether loads have been received,
 * and its current yearly information both as an object and as that object's ID. Each setter skips
 * an equal value; otherwise it stores the value and calls NotifyPropertyChanged with the
 * property's name.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A grower with its current yearly information.
/// </summary>
public class Grower : AuditableModel
{
    /// <summary>
    /// Checked with object.Equals, so setting null over null does nothing. Setting it leaves
    /// CurrentGrowerInformationID unchanged, because the two are stored separately.
    /// </summary>
    private GrowerInformation _currentGrowerInformation;
    public GrowerInformation CurrentGrowerInformation
    {
        get => _currentGrowerInformation;
        set
        {
            if (object.Equals(_currentGrowerInformation, value))
                return;
            _currentGrowerInformation = value;
            NotifyPropertyChanged("CurrentGrowerInformation");
        }
    }
    private int? _legacyID;
    public int? LegacyID
    {
        get => _legacyID;
        set
        {
            if (_legacyID == value)
                return;
            _legacyID = value;
            NotifyPropertyChanged("LegacyID");
        }
    }
    private bool _loadsReceived;
    public bool LoadsReceived
    {
        get => _loadsReceived;
        set
        {
            if (_loadsReceived == value)
                return;
            _loadsReceived = value;
            NotifyPropertyChanged("LoadsReceived");
        }
    }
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
    private int _currentGrowerInformationID;
    public int CurrentGrowerInformationID
    {
        get => _currentGrowerInformationID;
        set
        {
            if (_currentGrowerInformationID == value)
                return;
            _currentGrowerInformationID = value;
            NotifyPropertyChanged("CurrentGrowerInformationID");
        }
    }
}
