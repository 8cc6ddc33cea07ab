/*
 * Collects the inputs for moving a set of bin inventories into one bulk record and validates that
 * everything needed is present. Each setter stores a value only when it differs from the current
 * one, then calls NotifyPropertyChanged with that property's name. The product-type and
 * farming-type enums also expose read-only description properties, and their setters notify the
 * description together with the ID. Unlike Inventory, nearly every ID and weight here is
 * non-nullable, so 0 or the enum's default member stands for not set. ValidateModelInternal checks
 * for those values before handing over to the base validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriteLor.Properties;
using BriteLor.Utilities;

namespace ZENLARIX.Models.Write.InventoryProcess
{
    /// <summary>
    /// Write model for a bin-to-bulk process. Its fields start at 0, null or the default enum
    /// member until the caller fills them.
    /// </summary>
    public class BinToBulkProcess : EditableModel
    {
        /// <summary>
        /// Backing fields. The only nullable value types are the trailer option and the contract
        /// ID, and validation checks neither, so both may stay null.
        /// </summary>
        private int _cropYear;
        private int _inventoryProcessDesignID;
        private int _bulkID;
        private int _areaID;
        private int _siteID;
        private int _originalRunID;
        private int _growerID;
        private int _growerInformationID;
        private string _growerName;
        private int _fieldID;
        private int _fieldInformationID;
        private string _fieldName;
        private int _handlerID;
        private int _handlerInformationID;
        private string _handlerName;
        private int _staticVarietyID;
        private string _varietyDescription;
        private ProductType _productTypeID;
        private FarmingType _farmingTypeID;
        private decimal _grossWeightLbs;
        private decimal _tareWeightLbs;
        private decimal _netWeightLbs;
        private string _handlerBinID;
        private TrailerOptionType? _bulkTrailer;
        private string _bulkNotes;
        private int? _contractID;
        /// <summary>
        /// Holds whatever sequence the caller assigns; the setter keeps the reference it is given.
        /// </summary>
        private IEnumerable<int> _inventoryIDs;
        private int _plantID;

        public int CropYear
        {
            get { return _cropYear; }
            set
            {
                // An equal value returns early with no notification, and every setter below uses
                // the same guard.
                if (_cropYear == value)
                {
                    return;
                }
                _cropYear = value;
                NotifyPropertyChanged("CropYear");
            }
        }

        /// <summary>
        /// ValidateModelInternal treats zero as missing here, as it does for the other required
        /// IDs.
        /// </summary>
        public int InventoryProcessDesignID
        {
            get { return _inventoryProcessDesignID; }
            set
            {
                if (_inventoryProcessDesignID == value)
                {
                    return;
                }
                _inventoryProcessDesignID = value;
                NotifyPropertyChanged("InventoryProcessDesignID");
            }
        }

        /// <summary>
        /// BulkID is not validated, so a new process can carry 0 here.
        /// </summary>
        public int BulkID
        {
            get { return _bulkID; }
            set
            {
                if (_bulkID == value)
                {
                    return;
                }
                _bulkID = value;
                NotifyPropertyChanged("BulkID");
            }
        }

        public int AreaID
        {
            get { return _areaID; }
            set
            {
                if (_areaID == value)
                {
                    return;
                }
                _areaID = value;
                NotifyPropertyChanged("AreaID");
            }
        }

        public int SiteID
        {
            get { return _siteID; }
            set
            {
                if (_siteID == value)
                {
                    return;
                }
                _siteID = value;
                NotifyPropertyChanged("SiteID");
            }
        }

        public int OriginalRunID
        {
            get { return _originalRunID; }
            set
            {
                if (_originalRunID == value)
                {
                    return;
                }
                _originalRunID = value;
                NotifyPropertyChanged("OriginalRunID");
            }
        }

        public int GrowerID
        {
            get { return _growerID; }
            set
            {
                if (_growerID == value)
                {
                    return;
                }
                _growerID = value;
                NotifyPropertyChanged("GrowerID");
            }
        }

        public int GrowerInformationID
        {
            get { return _growerInformationID; }
            set
            {
                if (_growerInformationID == value)
                {
                    return;
                }
                _growerInformationID = value;
                NotifyPropertyChanged("GrowerInformationID");
            }
        }

        public string GrowerName
        {
            get { return _growerName; }
            set
            {
                // This is an ordinal, case-sensitive comparison in which null and the empty string
                // are distinct, so switching between them raises a notification.
                if (string.Equals(_growerName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _growerName = value;
                NotifyPropertyChanged("GrowerName");
            }
        }

        public int FieldID
        {
            get { return _fieldID; }
            set
            {
                if (_fieldID == value)
                {
                    return;
                }
                _fieldID = value;
                NotifyPropertyChanged("FieldID");
            }
        }

        public int FieldInformationID
        {
            get { return _fieldInformationID; }
            set
            {
                if (_fieldInformationID == value)
                {
                    return;
                }
                _fieldInformationID = value;
                NotifyPropertyChanged("FieldInformationID");
            }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                if (string.Equals(_fieldName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _fieldName = value;
                NotifyPropertyChanged("FieldName");
            }
        }

        /// <summary>
        /// Both HandlerID and HandlerInformationID are required here, whereas among inventories
        /// only HashInventory requires HandlerID.
        /// </summary>
        public int HandlerID
        {
            get { return _handlerID; }
            set
            {
                if (_handlerID == value)
                {
                    return;
                }
                _handlerID = value;
                NotifyPropertyChanged("HandlerID");
            }
        }

        public int HandlerInformationID
        {
            get { return _handlerInformationID; }
            set
            {
                if (_handlerInformationID == value)
                {
                    return;
                }
                _handlerInformationID = value;
                NotifyPropertyChanged("HandlerInformationID");
            }
        }

        public string HandlerName
        {
            get { return _handlerName; }
            set
            {
                if (string.Equals(_handlerName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _handlerName = value;
                NotifyPropertyChanged("HandlerName");
            }
        }

        public int StaticVarietyID
        {
            get { return _staticVarietyID; }
            set
            {
                if (_staticVarietyID == value)
                {
                    return;
                }
                _staticVarietyID = value;
                NotifyPropertyChanged("StaticVarietyID");
            }
        }

        /// <summary>
        /// Text fields such as VarietyDescription are not validated; only the matching IDs are.
        /// </summary>
        public string VarietyDescription
        {
            get { return _varietyDescription; }
            set
            {
                if (string.Equals(_varietyDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                _varietyDescription = value;
                NotifyPropertyChanged("VarietyDescription");
            }
        }

        /// <summary>
        /// A new product type also notifies ProductTypeDescription, because that property has no
        /// setter and would otherwise never announce a change.
        /// </summary>
        public ProductType ProductTypeID
        {
            get { return _productTypeID; }
            set
            {
                if (_productTypeID == value)
                {
                    return;
                }
                _productTypeID = value;
                NotifyPropertyChanged("ProductTypeDescription");
                NotifyPropertyChanged("ProductTypeID");
            }
        }

        /// <summary>
        /// Derived from ProductTypeID: an empty string for the default member, otherwise the text
        /// GetEnumDescription returns for the value.
        /// </summary>
        public string ProductTypeDescription
        {
            get
            {
                // The default member is treated as no selection, which matches the check in
                // ValidateModelInternal.
                if (ProductTypeID != default(ProductType))
                {
                    return EnumExtensionMethods.GetEnumDescription(ProductTypeID);
                }
                return string.Empty;
            }
        }

        public FarmingType FarmingTypeID
        {
            get { return _farmingTypeID; }
            set
            {
                if (_farmingTypeID == value)
                {
                    return;
                }
                _farmingTypeID = value;
                // Same pairing as ProductTypeID: the derived description is notified together with
                // the ID.
                NotifyPropertyChanged("FarmingTypeDescription");
                NotifyPropertyChanged("FarmingTypeID");
            }
        }

        public string FarmingTypeDescription
        {
            get
            {
                // The zero-valued FarmingType member maps to an empty string rather than to its
                // own enum description.
                if (FarmingTypeID != default(FarmingType))
                {
                    return EnumExtensionMethods.GetEnumDescription(FarmingTypeID);
                }
                return string.Empty;
            }
        }

        public decimal GrossWeightLbs
        {
            get { return _grossWeightLbs; }
            set
            {
                // decimal.Equals compares the numeric value, so changing 1500.0 to 1500.00 counts
                // as equal and raises nothing.
                if (decimal.Equals(_grossWeightLbs, value))
                {
                    return;
                }
                _grossWeightLbs = value;
                NotifyPropertyChanged("GrossWeightLbs");
            }
        }

        /// <summary>
        /// Tare has no range check, so a negative value or one larger than gross is accepted.
        /// </summary>
        public decimal TareWeightLbs
        {
            get { return _tareWeightLbs; }
            set
            {
                if (decimal.Equals(_tareWeightLbs, value))
                {
                    return;
                }
                _tareWeightLbs = value;
                NotifyPropertyChanged("TareWeightLbs");
            }
        }

        /// <summary>
        /// Net weight is stored as given; it is neither computed from gross and tare nor validated.
        /// </summary>
        public decimal NetWeightLbs
        {
            get { return _netWeightLbs; }
            set
            {
                if (decimal.Equals(_netWeightLbs, value))
                {
                    return;
                }
                _netWeightLbs = value;
                NotifyPropertyChanged("NetWeightLbs");
            }
        }

        public string HandlerBinID
        {
            get { return _handlerBinID; }
            set
            {
                if (string.Equals(_handlerBinID, value, StringComparison.Ordinal))
                {
                    return;
                }
                _handlerBinID = value;
                NotifyPropertyChanged("HandlerBinID");
            }
        }

        /// <summary>
        /// Under Nullable.Equals, going from null to a set trailer option raises a notification,
        /// while null to null does not.
        /// </summary>
        public TrailerOptionType? BulkTrailer
        {
            get { return _bulkTrailer; }
            set
            {
                if (Nullable.Equals(_bulkTrailer, value))
                {
                    return;
                }
                _bulkTrailer = value;
                NotifyPropertyChanged("BulkTrailer");
            }
        }

        /// <summary>
        /// Notes are optional and use the same ordinal string guard as the other text fields.
        /// </summary>
        public string BulkNotes
        {
            get { return _bulkNotes; }
            set
            {
                if (string.Equals(_bulkNotes, value, StringComparison.Ordinal))
                {
                    return;
                }
                _bulkNotes = value;
                NotifyPropertyChanged("BulkNotes");
            }
        }

        /// <summary>
        /// This field is nullable and unchecked, so a process with no contract passes validation.
        /// </summary>
        public int? ContractID
        {
            get { return _contractID; }
            set
            {
                if (Nullable.Equals(_contractID, value))
                {
                    return;
                }
                _contractID = value;
                NotifyPropertyChanged("ContractID");
            }
        }

        /// <summary>
        /// The comparison uses object.Equals, which for lists and arrays means reference identity.
        /// Assigning a new collection with the same IDs still notifies, and changing items inside
        /// the current collection does not.
        /// </summary>
        public IEnumerable<int> InventoryIDs
        {
            get { return _inventoryIDs; }
            set
            {
                if (Equals(_inventoryIDs, value))
                {
                    return;
                }
                _inventoryIDs = value;
                NotifyPropertyChanged("InventoryIDs");
            }
        }

        /// <summary>
        /// PlantID, like SiteID, BulkID and GrowerName, is not part of the required-field check.
        /// </summary>
        public int PlantID
        {
            get { return _plantID; }
            set
            {
                if (_plantID == value)
                {
                    return;
                }
                _plantID = value;
                NotifyPropertyChanged("PlantID");
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            // Checked first, so an empty selection is reported even when other fields are also
            // missing; Any() also catches a non-null sequence that is empty.
            if (InventoryIDs == null || !InventoryIDs.Any())
            {
                return new ValidationError(Strings.ErrorNoInventorySelected);
            }
            // Each listed ID must be non-zero and both enums must differ from their default
            // member. Any failure returns the general missing-input error without naming the
            // field; for example, a model with every ID set but CropYear still 0 fails here.
            if (AreaID == 0 || GrowerID == 0 || GrowerInformationID == 0 || FieldID == 0 || FieldInformationID == 0
                || StaticVarietyID == 0 || HandlerID == 0 || HandlerInformationID == 0
                || ProductTypeID == default(ProductType) || FarmingTypeID == default(FarmingType)
                || CropYear == 0 || OriginalRunID == 0 || InventoryProcessDesignID == 0)
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }
            // Reached only when all required inputs are present; it then defers to EditableModel's
            // own validation.
            return base.ValidateModelInternal();
        }
    }
}
