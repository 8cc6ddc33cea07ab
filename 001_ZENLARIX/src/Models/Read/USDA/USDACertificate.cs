/*
 * Holds a USDA inspection certificate for one crop year. It links to county, grower, field,
 * variety, handler, product type and farming type by integer keys, and carries kernel, material
 * and moisture counts, a chipped-and-scratched percentage and a run-validated flag. Each setter
 * compares with the stored value, using ordinal comparison for strings and == for value and
 * nullable types, and calls NotifyPropertyChanged with the property's name only on a difference.
 */
using System;

namespace ZENLARIX.Models.Read.USDA;

/// <summary>
/// A USDA inspection certificate.
/// </summary>
public class USDACertificate : AuditableModel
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
    /// <summary>
    /// The crop year is an unchecked int.
    /// </summary>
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
    /// <summary>
    /// The certificate number is compared ordinally, so "a-1" and "A-1" are different.
    /// </summary>
    private string _certificateNumber;
    public string CertificateNumber
    {
        get => _certificateNumber;
        set
        {
            if (string.Equals(_certificateNumber, value, StringComparison.Ordinal))
                return;
            _certificateNumber = value;
            NotifyPropertyChanged("CertificateNumber");
        }
    }
    /// <summary>
    /// DateTimeOffset equality compares instants. 10:00 +00:00 and 05:00 -05:00 are equal, so
    /// setting one over the other raises nothing and the stored offset stays. Null versus any date
    /// is a change.
    /// </summary>
    private DateTimeOffset? _dateOfInspection;
    public DateTimeOffset? DateOfInspection
    {
        get => _dateOfInspection;
        set
        {
            if (_dateOfInspection == value)
                return;
            _dateOfInspection = value;
            NotifyPropertyChanged("DateOfInspection");
        }
    }
    /// <summary>
    /// Only the county key is nullable; the other keys default to 0 when unset.
    /// </summary>
    private int? _countyID;
    public int? CountyID
    {
        get => _countyID;
        set
        {
            if (_countyID == value)
                return;
            _countyID = value;
            NotifyPropertyChanged("CountyID");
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
    private int _handlerID;
    public int HandlerID
    {
        get => _handlerID;
        set
        {
            if (_handlerID == value)
                return;
            _handlerID = value;
            NotifyPropertyChanged("HandlerID");
        }
    }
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
    private int _farmingTypeID;
    public int FarmingTypeID
    {
        get => _farmingTypeID;
        set
        {
            if (_farmingTypeID == value)
                return;
            _farmingTypeID = value;
            NotifyPropertyChanged("FarmingTypeID");
        }
    }
    /// <summary>
    /// The five counts, including this one, are independent ints. Nothing here checks that they are
    /// non-negative or that they add up to any total.
    /// </summary>
    private int _edibleKernels;
    public int EdibleKernels
    {
        get => _edibleKernels;
        set
        {
            if (_edibleKernels == value)
                return;
            _edibleKernels = value;
            NotifyPropertyChanged("EdibleKernels");
        }
    }
    private int _inedibleKernels;
    public int InedibleKernels
    {
        get => _inedibleKernels;
        set
        {
            if (_inedibleKernels == value)
                return;
            _inedibleKernels = value;
            NotifyPropertyChanged("InedibleKernels");
        }
    }
    private int _foreignMaterial;
    public int ForeignMaterial
    {
        get => _foreignMaterial;
        set
        {
            if (_foreignMaterial == value)
                return;
            _foreignMaterial = value;
            NotifyPropertyChanged("ForeignMaterial");
        }
    }
    private int _excessiveMoisture;
    public int ExcessiveMoisture
    {
        get => _excessiveMoisture;
        set
        {
            if (_excessiveMoisture == value)
                return;
            _excessiveMoisture = value;
            NotifyPropertyChanged("ExcessiveMoisture");
        }
    }
    private int _other;
    public int Other
    {
        get => _other;
        set
        {
            if (_other == value)
                return;
            _other = value;
            NotifyPropertyChanged("Other");
        }
    }
    /// <summary>
    /// Null and 0 differ, so clearing a zero value notifies. As with any decimal, 2.0 and 2.00 are
    /// treated as equal.
    /// </summary>
    private decimal? _chippedScratchedPercentValue;
    public decimal? ChippedScratchedPercentValue
    {
        get => _chippedScratchedPercentValue;
        set
        {
            if (_chippedScratchedPercentValue == value)
                return;
            _chippedScratchedPercentValue = value;
            NotifyPropertyChanged("ChippedScratchedPercentValue");
        }
    }
    /// <summary>
    /// This flag is a plain bool; setting it does not alter any other field.
    /// </summary>
    private bool _isRunValidated;
    public bool IsRunValidated
    {
        get => _isRunValidated;
        set
        {
            if (_isRunValidated == value)
                return;
            _isRunValidated = value;
            NotifyPropertyChanged("IsRunValidated");
        }
    }
}
