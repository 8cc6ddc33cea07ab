/*
 * Carries the weights of a bulk as it leaves: gross and tare in pounds, each optional, plus the
 * weight certificate number. The class does not compute net weight or compare gross with tare; it
 * only stores values and notifies on a change.
 */
using System;

namespace ZENLARIX.Models.Write.Bulk;

/// <summary>
/// The weights taken when a bulk trailer leaves.
/// </summary>
public class BulkWeighOut : EditableModel
{
    private int _bulkID;
    public int BulkID
    {
        get => _bulkID;
        set
        {
            if (_bulkID == value)
                return;
            _bulkID = value;
            NotifyPropertyChanged("BulkID");
        }
    }
    private decimal? _grossWeightLbs;
    public decimal? GrossWeightLbs
    {
        get => _grossWeightLbs;
        set
        {
            // Nullable decimal comparison: null against 0m is a change, while 45000m against
            // 45000.0m is not.
            if (_grossWeightLbs == value)
                return;
            _grossWeightLbs = value;
            NotifyPropertyChanged("GrossWeightLbs");
        }
    }
    private decimal? _tareWeightLbs;
    public decimal? TareWeightLbs
    {
        get => _tareWeightLbs;
        set
        {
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
            // The certificate number compares ordinally, so a difference in case alone is a
            // change.
            if (string.Equals(_weightCertNumber, value, StringComparison.Ordinal))
                return;
            _weightCertNumber = value;
            NotifyPropertyChanged("WeightCertNumber");
        }
    }
}
