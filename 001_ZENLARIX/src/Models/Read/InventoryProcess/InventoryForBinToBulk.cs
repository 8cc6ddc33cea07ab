/*
 * Describes one bin of inventory, with its grower, field, contract, variety, weights and
 * production time, as a change-notifying read model built on AuditableModel. Every setter follows
 * one pattern: compare with the backing field, return when equal, otherwise store and raise
 * PropertyChanged with the property's name as a literal string. The properties are independent of
 * each other. No setter updates or recalculates another, and the model checks nothing about the
 * values it holds.
 */
using System;

namespace ZENLARIX.Models.Read.InventoryProcess;

/// <summary>
/// A bin inventory that can be emptied into a bulk.
/// </summary>
public class InventoryForBinToBulk : AuditableModel
{
    private int _iD;
    public int ID
    {
        get => _iD;
        set
        {
            // ID and the other int properties are non-nullable, so a fresh instance reports 0 for
            // each until the server data is assigned.
            if (_iD == value)
                return;
            _iD = value;
            NotifyPropertyChanged("ID");
        }
    }
    private int? _contractID;
    public int? ContractID
    {
        get => _contractID;
        set
        {
            // ContractID is the only nullable ID in this model; null and 0 compare unequal, so
            // switching between them raises PropertyChanged.
            if (_contractID == value)
                return;
            _contractID = value;
            NotifyPropertyChanged("ContractID");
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
    private int _growerID;
    public int GrowerID
    {
        get => _growerID;
        set
        {
            // A GrowerID of 0 from the default looks the same as an assigned 0; nothing here tells
            // them apart.
            if (_growerID == value)
                return;
            _growerID = value;
            NotifyPropertyChanged("GrowerID");
        }
    }
    private int _fieldInformationID;
    public int FieldInformationID
    {
        get => _fieldInformationID;
        set
        {
            if (_fieldInformationID == value)
                return;
            _fieldInformationID = value;
            NotifyPropertyChanged("FieldInformationID");
        }
    }
    private int _growerInformationID;
    public int GrowerInformationID
    {
        get => _growerInformationID;
        set
        {
            if (_growerInformationID == value)
                return;
            _growerInformationID = value;
            NotifyPropertyChanged("GrowerInformationID");
        }
    }
    private int _originalRunID;
    public int OriginalRunID
    {
        get => _originalRunID;
        set
        {
            if (_originalRunID == value)
                return;
            _originalRunID = value;
            NotifyPropertyChanged("OriginalRunID");
        }
    }
    private int _originRunPlantID;
    public int OriginRunPlantID
    {
        get => _originRunPlantID;
        set
        {
            if (_originRunPlantID == value)
                return;
            _originRunPlantID = value;
            NotifyPropertyChanged("OriginRunPlantID");
        }
    }
    private int _staticVarietyID;
    public int StaticVarietyID
    {
        get => _staticVarietyID;
        set
        {
            if (_staticVarietyID == value)
                return;
            _staticVarietyID = value;
            NotifyPropertyChanged("StaticVarietyID");
        }
    }
    private string _contractNumber;
    public string ContractNumber
    {
        get => _contractNumber;
        set
        {
            // Ordinal, case-sensitive comparison: replacing "ab" with "AB" raises a change, and
            // null compared with null is no change.
            if (string.Equals(_contractNumber, value, StringComparison.Ordinal))
                return;
            _contractNumber = value;
            NotifyPropertyChanged("ContractNumber");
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
            // The literal name must match the property exactly for a bound view to refresh.
            NotifyPropertyChanged("DisplayID");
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
    private string _handlerBinID;
    public string HandlerBinID
    {
        get => _handlerBinID;
        set
        {
            // HandlerBinID is text rather than an int, so it is compared ordinally like the names
            // and is separate from ID.
            if (string.Equals(_handlerBinID, value, StringComparison.Ordinal))
                return;
            _handlerBinID = value;
            NotifyPropertyChanged("HandlerBinID");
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
    private decimal _grossWeightLbs;
    public decimal GrossWeightLbs
    {
        get => _grossWeightLbs;
        set
        {
            // Gross, tare and net weights are stored separately: setting GrossWeightLbs to 1200
            // and TareWeightLbs to 200 leaves NetWeightLbs at whatever was last assigned, not
            // 1000.
            if (_grossWeightLbs == value)
                return;
            _grossWeightLbs = value;
            NotifyPropertyChanged("GrossWeightLbs");
        }
    }
    private decimal _tareWeightLbs;
    public decimal TareWeightLbs
    {
        get => _tareWeightLbs;
        set
        {
            // Decimal equality ignores trailing zeros, so assigning 200.00 over 200.0 is no change
            // and the stored value keeps the scale of 200.0.
            if (_tareWeightLbs == value)
                return;
            _tareWeightLbs = value;
            NotifyPropertyChanged("TareWeightLbs");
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
    private ProductType _productTypeID;
    public ProductType ProductTypeID
    {
        get => _productTypeID;
        set
        {
            // ProductTypeID is a non-nullable enum, as is FarmingTypeID, so a fresh instance holds
            // the enum's zero value until assigned.
            if (_productTypeID == value)
                return;
            _productTypeID = value;
            NotifyPropertyChanged("ProductTypeID");
        }
    }
    private FarmingType _farmingTypeID;
    public FarmingType FarmingTypeID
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
    private DateTimeOffset _productionDTS;
    public DateTimeOffset ProductionDTS
    {
        get => _productionDTS;
        set
        {
            // DateTimeOffset equality compares the instant in UTC: 10:00 +00:00 and 12:00 +02:00
            // are equal, so the new offset is not stored and nothing is raised.
            if (_productionDTS == value)
                return;
            _productionDTS = value;
            NotifyPropertyChanged("ProductionDTS");
        }
    }
}
