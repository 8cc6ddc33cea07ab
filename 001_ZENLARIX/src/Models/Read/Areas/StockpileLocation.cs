/*
 * Describes one stockpile cell by area, row and column identifiers, each with its description,
 * plus how many loads it holds. Each setter compares first and calls NotifyPropertyChanged only
 * when the value differs. Identifiers and descriptions are set independently, so nothing here
 * keeps a description in step with its identifier.
 */
using System;

namespace ZENLARIX.Models.Read.Areas;

/// <summary>
/// A stockpile cell and how many loads it holds.
/// </summary>
public class StockpileLocation : BaseModel
{
    private int _areaID;
    public int AreaID
    {
        get => _areaID;
        set
        {
            if (_areaID == value)
                return;
            _areaID = value;
            NotifyPropertyChanged("AreaID");
        }
    }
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
    /// <summary>
    /// Stored without a check that the row belongs to AreaID; a value from another area is accepted
    /// as is.
    /// </summary>
    private int _areaRowID;
    public int AreaRowID
    {
        get => _areaRowID;
        set
        {
            if (_areaRowID == value)
                return;
            _areaRowID = value;
            NotifyPropertyChanged("AreaRowID");
        }
    }
    /// <summary>
    /// Stored with no check against AreaRowID or AreaID.
    /// </summary>
    private int _areaColumnID;
    public int AreaColumnID
    {
        get => _areaColumnID;
        set
        {
            if (_areaColumnID == value)
                return;
            _areaColumnID = value;
            NotifyPropertyChanged("AreaColumnID");
        }
    }
    private string _areaRowDescription;
    public string AreaRowDescription
    {
        get => _areaRowDescription;
        set
        {
            if (string.Equals(_areaRowDescription, value, StringComparison.Ordinal))
                return;
            _areaRowDescription = value;
            NotifyPropertyChanged("AreaRowDescription");
        }
    }
    private string _areaColumnDescription;
    public string AreaColumnDescription
    {
        get => _areaColumnDescription;
        set
        {
            if (string.Equals(_areaColumnDescription, value, StringComparison.Ordinal))
                return;
            _areaColumnDescription = value;
            NotifyPropertyChanged("AreaColumnDescription");
        }
    }
    /// <summary>
    /// Any int is accepted, including zero and negatives. Setting 0 over 0 raises nothing, while 0
    /// to 1 notifies.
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
}
