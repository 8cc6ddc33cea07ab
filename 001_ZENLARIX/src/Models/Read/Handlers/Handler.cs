/*
 * A handler read model holding its ID and an optional static handler ID. Each setter stores the
 * value and calls NotifyPropertyChanged with the property's name only when it differs; null equals
 * only null.
 */
using System;

namespace ZENLARIX.Models.Read.Handlers;

/// <summary>
/// A handler with its current information.
/// </summary>
public class Handler : AuditableModel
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
    private int? _staticHandlerID;
    public int? StaticHandlerID
    {
        get => _staticHandlerID;
        set
        {
            if (_staticHandlerID == value)
                return;
            _staticHandlerID = value;
            NotifyPropertyChanged("StaticHandlerID");
        }
    }
}
