/*
 * Holds a predefined tare for a truck or trailer as an ID, a weight in pounds and a weight
 * certificate number; the setters notify only on a change.
 */
using System;

namespace ZENLARIX.Models;

/// <summary>
/// A predefined tare weight of a truck or trailer, used instead of weighing it empty.
/// </summary>
public class VehicleTare : AuditableModel
{
    private int _id;
    public int ID
    {
        get => _id;
        set
        {
            if (_id == value)
                return;
            _id = value;
            NotifyPropertyChanged("ID");
        }
    }
    private decimal _tareWeightLbs;
    public decimal TareWeightLbs
    {
        get => _tareWeightLbs;
        set
        {
            // Decimal equality ignores trailing zeros, so 28000m and 28000.00m are equal and the
            // second assignment stores nothing.
            if (_tareWeightLbs == value)
                return;
            _tareWeightLbs = value;
            NotifyPropertyChanged("TareWeightLbs");
        }
    }
    private string _weightCertNumber;
    public string WeightCertNumber
    {
        get => _weightCertNumber;
        set
        {
            if (string.Equals(_weightCertNumber, value, StringComparison.Ordinal))
                return;
            _weightCertNumber = value;
            NotifyPropertyChanged("WeightCertNumber");
        }
    }
}
