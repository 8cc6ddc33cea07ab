/*
 * Holds a flat set of inventory details for display: display ID, grower name, run plant
 * description, gross, tare and net weights, and product type. Each setter returns early on an
 * equal value and otherwise stores it and calls the inherited NotifyPropertyChanged with the
 * property's name as a string literal, so renaming a property needs that string renamed too.
 * Strings are compared ordinally, so a change in letter case alone counts as a change. The weights
 * and product type are nullable, so a missing reading stays null rather than becoming zero.
 */
using System;

namespace ZENLARIX.Models.Read.Inventories;

/// <summary>
/// The inventory details shown when a bin is looked up.
/// </summary>
public class InventoryDetailSubset : AuditableModel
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
    private string _displayID;
    public string DisplayID
    {
        get => _displayID;
        set
        {
            if (string.Equals(_displayID, value, StringComparison.Ordinal))
                return;
            _displayID = value;
            NotifyPropertyChanged("DisplayID");
        }
    }
    private string _growerName;
    public string GrowerName
    {
        get => _growerName;
        set
        {
            if (string.Equals(_growerName, value, StringComparison.Ordinal))
                return;
            _growerName = value;
            NotifyPropertyChanged("GrowerName");
        }
    }
    private string _originalRunPlantDescription;
    public string OriginalRunPlantDescription
    {
        get => _originalRunPlantDescription;
        set
        {
            if (string.Equals(_originalRunPlantDescription, value, StringComparison.Ordinal))
                return;
            _originalRunPlantDescription = value;
            NotifyPropertyChanged("OriginalRunPlantDescription");
        }
    }
    private decimal? _grossWeightLbs;
    public decimal? GrossWeightLbs
    {
        get => _grossWeightLbs;
        set
        {
            // Nullable decimal equality treats null as equal only to null and ignores trailing
            // zeros, so setting 150.0 over 150.00 raises nothing and keeps the stored 150.00,
            // while null to 0 does raise a notice.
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
    private decimal? _netWeightLbs;
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            // Net weight is stored as given, not computed here from gross and tare.
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
    private ProductType? _productTypeID;
    public ProductType? ProductTypeID
    {
        get => _productTypeID;
        set
        {
            // A null ProductTypeID differs from every enum member, including one whose underlying
            // value is zero, so null to that member is a change.
            if (_productTypeID == value)
                return;
            _productTypeID = value;
            NotifyPropertyChanged("ProductTypeID");
        }
    }
    private string _productTypeDescription;
    public string ProductTypeDescription
    {
        get => _productTypeDescription;
        set
        {
            if (string.Equals(_productTypeDescription, value, StringComparison.Ordinal))
                return;
            _productTypeDescription = value;
            NotifyPropertyChanged("ProductTypeDescription");
        }
    }
}
