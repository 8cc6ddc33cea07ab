/*
 * Holds one downtime reason: its ID, description and a flag for whether extra details go with it,
 * notifying only when a value changes.
 */
using System;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// A reason a plant may stop.
/// </summary>
public class PlantDowntimeReason : AuditableModel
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
    private bool _requiresAdditionalDetails;
    /// <summary>
    /// Only stored here; nothing in this class enforces that details are present when the flag is
    /// true.
    /// </summary>
    public bool RequiresAdditionalDetails
    {
        get => _requiresAdditionalDetails;
        set
        {
            if (_requiresAdditionalDetails == value)
                return;
            _requiresAdditionalDetails = value;
            NotifyPropertyChanged("RequiresAdditionalDetails");
        }
    }
}
