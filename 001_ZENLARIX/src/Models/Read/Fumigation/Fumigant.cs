/*
 * Describes a fumigant by identifier and description, the units for its dosage amount and dosage
 * rate, an optional default dosage and a number of days until expiration. Each setter compares the
 * incoming value with the stored one and only stores and calls NotifyPropertyChanged when they
 * differ.
 */
using System;

namespace ZENLARIX.Models.Read.Fumigation;

/// <summary>
/// A fumigant with its dosage units.
/// </summary>
public class Fumigant : AuditableModel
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
    private DosageAmountUnit _dosageAmountUnit;
    public DosageAmountUnit DosageAmountUnit
    {
        get => _dosageAmountUnit;
        set
        {
            // Enum comparison is on the underlying value, so two names that share a value count as
            // equal.
            if (_dosageAmountUnit == value)
                return;
            _dosageAmountUnit = value;
            NotifyPropertyChanged("DosageAmountUnit");
        }
    }
    private DosageRateUnit _dosageRateUnit;
    public DosageRateUnit DosageRateUnit
    {
        get => _dosageRateUnit;
        set
        {
            if (_dosageRateUnit == value)
                return;
            _dosageRateUnit = value;
            NotifyPropertyChanged("DosageRateUnit");
        }
    }
    /// <summary>
    /// Nullable, unlike the Dosage on FumigationBatch. Null to 0 notifies. 5.0 over 5.00 does not,
    /// since decimal equality ignores scale.
    /// </summary>
    private decimal? _defaultDosage;
    public decimal? DefaultDosage
    {
        get => _defaultDosage;
        set
        {
            if (_defaultDosage == value)
                return;
            _defaultDosage = value;
            NotifyPropertyChanged("DefaultDosage");
        }
    }
    /// <summary>
    /// No range is enforced here; zero and negative values are stored as given.
    /// </summary>
    private int _daysUntilExpiration;
    public int DaysUntilExpiration
    {
        get => _daysUntilExpiration;
        set
        {
            if (_daysUntilExpiration == value)
                return;
            _daysUntilExpiration = value;
            NotifyPropertyChanged("DaysUntilExpiration");
        }
    }
}
