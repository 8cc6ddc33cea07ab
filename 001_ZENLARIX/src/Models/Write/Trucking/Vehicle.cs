/*
 * Holds the licensed vehicle behind a truck or trailer: its id, the licence plate text and an
 * optional plate state. Its validation requires a plate to be present.
 */
using System;
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.Trucking;

/// <summary>
/// The licensed vehicle behind a truck or trailer.
/// </summary>
public class Vehicle : EditableModel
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
    private string _licensePlate;
    public string LicensePlate
    {
        get => _licensePlate;
        set
        {
            if (string.Equals(_licensePlate, value, StringComparison.Ordinal))
                return;
            _licensePlate = value;
            NotifyPropertyChanged("LicensePlate");
        }
    }
    /// <summary>
    /// Optional and not part of the validation, so a plate with no state passes.
    /// </summary>
    private int? _licensePlateStateID;
    public int? LicensePlateStateID
    {
        get => _licensePlateStateID;
        set
        {
            if (_licensePlateStateID == value)
                return;
            _licensePlateStateID = value;
            NotifyPropertyChanged("LicensePlateStateID");
        }
    }

    /// <summary>
    /// A licensed vehicle needs its licence plate.
    /// </summary>
    protected override ValidationError ValidateModelInternal()
    {
        // IsNullOrWhiteSpace rejects a null, empty or spaces-only plate such as "   " and returns
        // the missing-input message from the resource strings. Any other text, even one character,
        // passes and yields null.
        return string.IsNullOrWhiteSpace(LicensePlate) ? new ValidationError(Strings.ErrorMissingRequiredInput) : null;
    }
}
