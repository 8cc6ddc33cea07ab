/*
 * Carries one variety read for import: a static variety ID, a description and an alternate
 * description. Each setter returns on an equal value; otherwise it stores the value and calls
 * NotifyPropertyChanged with the property's name.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A variety row read for import.
/// </summary>
public class VarietyImport : BaseModel
{
    private int _staticVarietyID;
    public int StaticVarietyID
    {
        get => _staticVarietyID;
        set
        {
            if (_staticVarietyID == value)
                return;
            _staticVarietyID = value;
            NotifyPropertyChanged("StaticVarietyID");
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
    /// <summary>
    /// Stored apart from Description; neither falls back to the other when null or empty.
    /// </summary>
    private string _alternateDescription;
    public string AlternateDescription
    {
        get => _alternateDescription;
        set
        {
            if (string.Equals(_alternateDescription, value, StringComparison.Ordinal))
                return;
            _alternateDescription = value;
            NotifyPropertyChanged("AlternateDescription");
        }
    }
}
