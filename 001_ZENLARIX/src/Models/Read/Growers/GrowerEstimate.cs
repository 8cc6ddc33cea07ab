/*
 * Records one kernel-weight estimate in pounds, keyed by crop year, grower, field, variety and
 * product type IDs. The keys are plain ints with no range checks, so zero or negative IDs are
 * stored as given. Each setter stores the value and calls NotifyPropertyChanged with the
 * property's name only when the value differs.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A grower's estimated kernel weight for a field and variety.
/// </summary>
public class GrowerEstimate : AuditableModel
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
    private int _cropYear;
    public int CropYear
    {
        get => _cropYear;
        set
        {
            if (_cropYear == value)
                return;
            _cropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }
    private int _growerID;
    public int GrowerID
    {
        get => _growerID;
        set
        {
            if (_growerID == value)
                return;
            _growerID = value;
            NotifyPropertyChanged("GrowerID");
        }
    }
    private int _fieldID;
    public int FieldID
    {
        get => _fieldID;
        set
        {
            if (_fieldID == value)
                return;
            _fieldID = value;
            NotifyPropertyChanged("FieldID");
        }
    }
    private int _varietyID;
    public int VarietyID
    {
        get => _varietyID;
        set
        {
            if (_varietyID == value)
                return;
            _varietyID = value;
            NotifyPropertyChanged("VarietyID");
        }
    }
    /// <summary>
    /// Held as a plain int, unlike the ProductType enum that Field and Planting use.
    /// </summary>
    private int _productTypeID;
    public int ProductTypeID
    {
        get => _productTypeID;
        set
        {
            if (_productTypeID == value)
                return;
            _productTypeID = value;
            NotifyPropertyChanged("ProductTypeID");
        }
    }
    /// <summary>
    /// Non-nullable, so an unset estimate reads 0. Decimal equality ignores trailing zeros, so
    /// setting 1200.0 over 1200 sends no notification.
    /// </summary>
    private decimal _kernelWeightLbs;
    public decimal KernelWeightLbs
    {
        get => _kernelWeightLbs;
        set
        {
            if (_kernelWeightLbs == value)
                return;
            _kernelWeightLbs = value;
            NotifyPropertyChanged("KernelWeightLbs");
        }
    }
}
