/*
 * Pairs a handler name with a net weight in pounds. Each setter notifies only when the value
 * differs from the stored one.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// Weight shipped for a handler.
/// </summary>
public class WeightShippedByHandler : BaseModel
{
    private string _handlerName;
    public string HandlerName
    {
        get => _handlerName;
        set
        {
            // Ordinal comparison is case-sensitive, so "Acme" replacing "ACME" counts as a change.
            if (string.Equals(_handlerName, value, StringComparison.Ordinal))
                return;
            _handlerName = value;
            NotifyPropertyChanged("HandlerName");
        }
    }
    private decimal _netWeightLbs;
    public decimal NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
}
