/*
 * Pairs a description with a net weight in pounds, each raising PropertyChanged only on an actual
 * change.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A net weight with its label.
/// </summary>
public class NetWeightReceived : BaseModel
{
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
    private decimal _netWeightLbs;
    public decimal NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            // Decimal value equality: 5 and 5.00 are the same, so replacing one with the other
            // does not notify.
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
}
