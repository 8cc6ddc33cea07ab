/*
 * Holds one grower contract read from the server as a change-notifying model built on
 * AuditableModel. Each property setter compares the incoming value with its backing field and
 * returns early when they are equal. Otherwise it stores the value and raises PropertyChanged
 * under the property's name, so bound views refresh only on real changes. No setter touches
 * another property, so values such as WeightLbs, WeightPercentage and AssignedWeightLbs stay
 * independent of each other.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A grower contract with a handler.
/// </summary>
public class Contract : AuditableModel
{
    private string _contractNumber;
    public string ContractNumber
    {
        get => _contractNumber;
        set
        {
            // Ordinal comparison is case-sensitive: changing "c-12" to "C-12" stores the new text
            // and raises a change, while setting null over null does nothing.
            if (string.Equals(_contractNumber, value, StringComparison.Ordinal))
                return;
            _contractNumber = value;
            // The name is passed as a literal string and must match the property name exactly; if
            // the property is renamed and this string is not, bound views stop refreshing for it.
            NotifyPropertyChanged("ContractNumber");
        }
    }
    private ContractType? _contractTypeID;
    public ContractType? ContractTypeID
    {
        get => _contractTypeID;
        set
        {
            // Lifted equality on a nullable enum: null to null is no change, while null to any
            // enum value, or any value back to null, raises PropertyChanged.
            if (_contractTypeID == value)
                return;
            _contractTypeID = value;
            NotifyPropertyChanged("ContractTypeID");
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
    private int _handlerInformationID;
    public int HandlerInformationID
    {
        get => _handlerInformationID;
        set
        {
            if (_handlerInformationID == value)
                return;
            _handlerInformationID = value;
            NotifyPropertyChanged("HandlerInformationID");
        }
    }
    private decimal? _weightLbs;
    public decimal? WeightLbs
    {
        get => _weightLbs;
        set
        {
            // Decimal equality ignores scale, so setting 5.00 over a stored 5.0 counts as no
            // change and the field keeps 5.0.
            if (_weightLbs == value)
                return;
            _weightLbs = value;
            NotifyPropertyChanged("WeightLbs");
        }
    }
    private decimal? _weightPercentage;
    public decimal? WeightPercentage
    {
        get => _weightPercentage;
        set
        {
            if (_weightPercentage == value)
                return;
            _weightPercentage = value;
            NotifyPropertyChanged("WeightPercentage");
        }
    }
    private string _details;
    public string Details
    {
        get => _details;
        set
        {
            if (string.Equals(_details, value, StringComparison.Ordinal))
                return;
            _details = value;
            NotifyPropertyChanged("Details");
        }
    }
    private int _priority;
    public int Priority
    {
        get => _priority;
        set
        {
            if (_priority == value)
                return;
            _priority = value;
            NotifyPropertyChanged("Priority");
        }
    }
    private bool _canDelete;
    public bool CanDelete
    {
        get => _canDelete;
        set
        {
            if (_canDelete == value)
                return;
            _canDelete = value;
            NotifyPropertyChanged("CanDelete");
        }
    }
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
    private int? _fieldID;
    public int? FieldID
    {
        get => _fieldID;
        set
        {
            // A null FieldID and 0 compare unequal here, so moving from null to 0 stores 0 and
            // raises a change.
            if (_fieldID == value)
                return;
            _fieldID = value;
            NotifyPropertyChanged("FieldID");
        }
    }
    private int? _staticVarietyID;
    public int? StaticVarietyID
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
    private ProductType? _productTypeID;
    public ProductType? ProductTypeID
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
    private FarmingType? _farmingTypeID;
    public FarmingType? FarmingTypeID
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
    private decimal _assignedWeightLbs;
    public decimal AssignedWeightLbs
    {
        get => _assignedWeightLbs;
        set
        {
            // Unlike WeightLbs this is non-nullable, so it reads 0 until assigned and cannot
            // express an unset value.
            if (_assignedWeightLbs == value)
                return;
            _assignedWeightLbs = value;
            NotifyPropertyChanged("AssignedWeightLbs");
        }
    }
}
