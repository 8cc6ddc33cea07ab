/*
 * Groups the loads of one stockpile assignment with text for the area, row and column, the grower,
 * field, variety and location, and the product type. It also holds a load count and an optional
 * total weight. Each setter compares with the stored value and calls NotifyPropertyChanged with
 * the property name only on a change. The counts and totals are stored values, not derived from
 * Loads.
 */
using System.Collections.Generic;
using System;

namespace ZENLARIX.Models.Read.Areas;

/// <summary>
/// The loads of one grower, field and variety at a stockpile location.
/// </summary>
public class StockpileAssignment : BaseModel
{
    /// <summary>
    /// The area, row and column are held as descriptions only, with no identifiers, so this model
    /// alone cannot be matched to an AreaRowWithColumns or AreaColumn by key.
    /// </summary>
    private string _areaDescription;
    public string AreaDescription
    {
        get => _areaDescription;
        set
        {
            if (string.Equals(_areaDescription, value, StringComparison.Ordinal))
                return;
            _areaDescription = value;
            NotifyPropertyChanged("AreaDescription");
        }
    }
    private string _rowDescription;
    public string RowDescription
    {
        get => _rowDescription;
        set
        {
            if (string.Equals(_rowDescription, value, StringComparison.Ordinal))
                return;
            _rowDescription = value;
            NotifyPropertyChanged("RowDescription");
        }
    }
    private string _columnDescription;
    public string ColumnDescription
    {
        get => _columnDescription;
        set
        {
            if (string.Equals(_columnDescription, value, StringComparison.Ordinal))
                return;
            _columnDescription = value;
            NotifyPropertyChanged("ColumnDescription");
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
    private string _fieldName;
    public string FieldName
    {
        get => _fieldName;
        set
        {
            if (string.Equals(_fieldName, value, StringComparison.Ordinal))
                return;
            _fieldName = value;
            NotifyPropertyChanged("FieldName");
        }
    }
    private string _varietyDescription;
    public string VarietyDescription
    {
        get => _varietyDescription;
        set
        {
            if (string.Equals(_varietyDescription, value, StringComparison.Ordinal))
                return;
            _varietyDescription = value;
            NotifyPropertyChanged("VarietyDescription");
        }
    }
    private string _locationDescription;
    public string LocationDescription
    {
        get => _locationDescription;
        set
        {
            if (string.Equals(_locationDescription, value, StringComparison.Ordinal))
                return;
            _locationDescription = value;
            NotifyPropertyChanged("LocationDescription");
        }
    }
    /// <summary>
    /// Compared with ==, and the result decides whether to notify; the setter does not check it
    /// against ProductTypeDescription.
    /// </summary>
    private ProductType _productTypeID;
    public ProductType ProductTypeID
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
    /// <summary>
    /// Reference check on the list: adding a load to the current list raises nothing and leaves
    /// LoadCount and TotalWeightLbs as they were.
    /// </summary>
    private List<StockpileLoadInfo> _loads;
    public List<StockpileLoadInfo> Loads
    {
        get => _loads;
        set
        {
            if (object.Equals(_loads, value))
                return;
            _loads = value;
            NotifyPropertyChanged("Loads");
        }
    }
    /// <summary>
    /// Set on its own; assigning Loads does not update it, so it can differ from Loads.Count unless
    /// the caller keeps both in step.
    /// </summary>
    private int _loadCount;
    public int LoadCount
    {
        get => _loadCount;
        set
        {
            if (_loadCount == value)
                return;
            _loadCount = value;
            NotifyPropertyChanged("LoadCount");
        }
    }
    /// <summary>
    /// Stored as given, not summed from Loads. Null here differs from 0, so moving from null to 0
    /// notifies.
    /// </summary>
    private decimal? _totalWeightLbs;
    public decimal? TotalWeightLbs
    {
        get => _totalWeightLbs;
        set
        {
            if (_totalWeightLbs == value)
                return;
            _totalWeightLbs = value;
            NotifyPropertyChanged("TotalWeightLbs");
        }
    }
}
