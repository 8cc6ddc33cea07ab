/*
 * Keys a net weight in pounds by a variety description string, notifying bound views only when a
 * property actually changes.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// Net weight received of a variety.
/// </summary>
public class NetWeightReceivedByVariety : BaseModel
{
    private string _varietyDescription;
    public string VarietyDescription
    {
        get => _varietyDescription;
        set
        {
            // Ordinal and case-sensitive: two names differing only in capitalisation are distinct
            // values and trigger a notification.
            if (string.Equals(_varietyDescription, value, StringComparison.Ordinal))
                return;
            _varietyDescription = value;
            NotifyPropertyChanged("VarietyDescription");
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
