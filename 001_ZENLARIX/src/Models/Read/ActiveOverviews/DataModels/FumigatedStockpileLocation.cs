/*
 * Describes a stockpile spot by area ID plus area, row and column labels, with an optional expiry
 * time. Every setter writes and notifies only when the incoming value differs from the stored one.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A fumigated stockpile location.
/// </summary>
public class FumigatedStockpileLocation : BaseModel
{
    private int _areaID;
    public int AreaID
    {
        get => _areaID;
        set
        {
            // The area ID is numeric while row and column are only text labels; nothing here links
            // them.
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
    private DateTimeOffset? _expirationDTS;
    public DateTimeOffset? ExpirationDTS
    {
        get => _expirationDTS;
        set
        {
            // Nullable DateTimeOffset equality compares the instant, not the offset: 12:00 +00:00
            // and 13:00 +01:00 are equal, so no event fires; null equals only null.
            if (_expirationDTS == value)
                return;
            _expirationDTS = value;
            NotifyPropertyChanged("ExpirationDTS");
        }
    }
}
