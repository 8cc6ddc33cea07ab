/*
 * Holds the fields read for one USDA certificate row: certificate number, inspection date and five
 * counts. It has no keys to grower, field or other records. Every setter stores the value and
 * raises NotifyPropertyChanged under its own name only when the value differs from the stored one.
 */
using System;

namespace ZENLARIX.Models.Read.USDA;

/// <summary>
/// A USDA certificate row read for import.
/// </summary>
public class USDAImport : BaseModel
{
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
    /// DateTimeOffset equality compares the instant, not the offset. Two readings of the same
    /// moment in different offsets count as equal, and the first stored offset is kept.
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
    /// These counts share names with USDACertificate's, but nothing here copies them across. Any
    /// int, including a negative one, is accepted.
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
}
