/*
 * Pairs a field with its grower as IDs and display names in one flat row. Each setter ignores an
 * equal value; otherwise it stores the value and calls NotifyPropertyChanged with the property's
 * name.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A field together with its grower's name.
/// </summary>
public class FieldsWithGrowerInformation : BaseModel
{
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
    /// <summary>
    /// Names compare ordinally, so a change in case alone still notifies. Nothing here looks the
    /// names up from the IDs.
    /// </summary>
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
}
