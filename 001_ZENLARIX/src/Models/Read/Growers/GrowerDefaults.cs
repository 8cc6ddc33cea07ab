/*
 * Holds a grower's optional default carrier and handler IDs. Each setter returns on an equal
 * value; otherwise it stores the value and calls NotifyPropertyChanged with the property's name.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// Defaults used when entering loads for a grower.
/// </summary>
public class GrowerDefaults : BaseModel
{
    private int _growerID;
    public int GrowerID
    {
        get => _growerID;
        set
        {
            if (_growerID == value)
                return;
            _growerID = value;
            NotifyPropertyChanged("GrowerID");
        }
    }
    /// <summary>
    /// Null means no default; lifted equality makes a null-over-null assignment do nothing.
    /// </summary>
    private int? _defaultCarrierID;
    public int? DefaultCarrierID
    {
        get => _defaultCarrierID;
        set
        {
            if (_defaultCarrierID == value)
                return;
            _defaultCarrierID = value;
            NotifyPropertyChanged("DefaultCarrierID");
        }
    }
    private int? _defaultHandlerID;
    public int? DefaultHandlerID
    {
        get => _defaultHandlerID;
        set
        {
            if (_defaultHandlerID == value)
                return;
            _defaultHandlerID = value;
            NotifyPropertyChanged("DefaultHandlerID");
        }
    }
}
