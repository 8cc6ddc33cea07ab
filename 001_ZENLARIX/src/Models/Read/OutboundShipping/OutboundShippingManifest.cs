/*
 * Holds the read-side data for outbound shipping manifests in three layers: the base manifest with
 * its shipment, grower, field, variety, product, farming type, handler and inventory totals; a
 * subclass adding the inventory records; and a further subclass adding grower and handler
 * locations plus address text built from them. Each setter compares the new value with the stored
 * one, returns early when they match, and otherwise stores it and calls NotifyPropertyChanged with
 * the property's name. Description properties have no fields of their own, so the setters of their
 * source values also announce them to keep bound views current.
 */
using BriteLor.Utilities;
using System;
using System.Collections.Generic;

namespace ZENLARIX.Models.Read.OutboundShipping
{
    /// <summary>
    /// The base manifest; string properties compare ordinally, so a change only in letter case
    /// still counts as a change.
    /// </summary>
    public class OutboundShippingManifest : AuditableModel
    {
        private int _id;
        private int _cropYear;
        /// <summary>
        /// OutboundShipmentID, HandlerID and HandlerInformationID are plain ints that default to 0,
        /// whereas the grower, field and variety IDs are nullable and may be absent on a manifest.
        /// </summary>
        private int _outboundShipmentID;
        private DateTimeOffset? _shipmentDepartedDTS;
        private string _manifestNumber;
        private int? _growerID;
        private int? _growerInformationID;
        private string _growerName;
        private int? _fieldID;
        private int? _fieldInformationID;
        private string _fieldName;
        private int? _staticVarietyID;
        private string _varietyDescription;
        /// <summary>
        /// The two enum fields hold the product and farming types; their display text comes from
        /// the description properties, not from separate fields.
        /// </summary>
        private ProductType _productTypeID;
        private FarmingType _farmingTypeID;
        private int _handlerID;
        private int _handlerInformationID;
        private string _handlerName;
        /// <summary>
        /// The inventory count and the three inventory weights are separate values set by the
        /// caller; nothing here sums them from the subclass's Inventories or relates gross and tare
        /// to net.
        /// </summary>
        private int _inventoryCount;
        private decimal _inventoryGrossWeightLbs;
        private decimal _inventoryNetWeightLbs;
        private decimal _inventoryTareWeightLbs;
        /// <summary>
        /// IsHash, HashProductTypeID and HashProductTypeDescription are independent fields; setting
        /// the flag neither clears nor requires the other two.
        /// </summary>
        private bool _isHash;
        private int? _hashProductTypeID;
        private string _hashProductTypeDescription;

        public int ID
        {
            get { return _id; }

            set
            {
                if (_id == value)
                    return;

                _id = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }
        public int CropYear
        {
            get { return _cropYear; }

            set
            {
                if (_cropYear == value)
                    return;

                _cropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }
        public int OutboundShipmentID
        {
            get { return _outboundShipmentID; }

            set
            {
                if (_outboundShipmentID == value)
                    return;

                _outboundShipmentID = value;
                NotifyPropertyChanged(nameof(OutboundShipmentID));
            }
        }
        public DateTimeOffset? ShipmentDepartedDTS
        {
            get { return _shipmentDepartedDTS; }

            set
            {
                // DateTimeOffset equality compares the instant in UTC, so the same moment given
                // with a different offset returns here and the stored offset is kept.
                if (_shipmentDepartedDTS == value)
                    return;

                _shipmentDepartedDTS = value;
                NotifyPropertyChanged(nameof(ShipmentDepartedDTS));
            }
        }
        public string ManifestNumber
        {
            get { return _manifestNumber; }

            set
            {
                if (string.Equals(_manifestNumber, value, StringComparison.Ordinal))
                    return;

                _manifestNumber = value;
                NotifyPropertyChanged(nameof(ManifestNumber));
            }
        }
        public int? GrowerID
        {
            get { return _growerID; }

            set
            {
                if (_growerID == value)
                    return;

                _growerID = value;
                NotifyPropertyChanged(nameof(GrowerID));
            }
        }
        public int? GrowerInformationID
        {
            get { return _growerInformationID; }

            set
            {
                if (_growerInformationID == value)
                    return;

                _growerInformationID = value;
                NotifyPropertyChanged(nameof(GrowerInformationID));
            }
        }
        public string GrowerName
        {
            get { return _growerName; }

            set
            {
                if (string.Equals(_growerName, value, StringComparison.Ordinal))
                    return;

                _growerName = value;
                NotifyPropertyChanged(nameof(GrowerName));
            }
        }
        public int? FieldID
        {
            get { return _fieldID; }

            set
            {
                if (_fieldID == value)
                    return;

                _fieldID = value;
                NotifyPropertyChanged(nameof(FieldID));
            }
        }
        public int? FieldInformationID
        {
            get { return _fieldInformationID; }

            set
            {
                if (_fieldInformationID == value)
                    return;

                _fieldInformationID = value;
                NotifyPropertyChanged(nameof(FieldInformationID));
            }
        }
        public string FieldName
        {
            get { return _fieldName; }

            set
            {
                if (string.Equals(_fieldName, value, StringComparison.Ordinal))
                    return;

                _fieldName = value;
                NotifyPropertyChanged(nameof(FieldName));
            }
        }
        public int? StaticVarietyID
        {
            get { return _staticVarietyID; }

            set
            {
                if (_staticVarietyID == value)
                    return;

                _staticVarietyID = value;
                NotifyPropertyChanged(nameof(StaticVarietyID));
            }
        }
        public string VarietyDescription
        {
            get { return _varietyDescription; }

            set
            {
                if (string.Equals(_varietyDescription, value, StringComparison.Ordinal))
                    return;

                _varietyDescription = value;
                NotifyPropertyChanged(nameof(VarietyDescription));
            }
        }
        public ProductType ProductTypeID
        {
            get { return _productTypeID; }

            set
            {
                if (_productTypeID == value)
                    return;

                _productTypeID = value;
                // ProductTypeDescription is announced first because it is computed from this field
                // and has no setter of its own to raise a notification.
                NotifyPropertyChanged(nameof(ProductTypeDescription));
                NotifyPropertyChanged(nameof(ProductTypeID));
            }
        }
        public string ProductTypeDescription
        {
            // The text comes from GetEnumDescription, an extension method in BriteLor.Utilities
            // that is used here on the ProductType value.
            get { return _productTypeID.GetEnumDescription(); }
        }
        public FarmingType FarmingTypeID
        {
            get { return _farmingTypeID; }

            set
            {
                if (_farmingTypeID == value)
                    return;

                _farmingTypeID = value;
                NotifyPropertyChanged(nameof(FarmingTypeDescription));
                NotifyPropertyChanged(nameof(FarmingTypeID));
            }
        }
        public string FarmingTypeDescription
        {
            // Like ProductTypeDescription, this reads the enum's description through
            // GetEnumDescription on each access, so it always follows the current FarmingTypeID.
            get { return _farmingTypeID.GetEnumDescription(); }
        }
        public int HandlerID
        {
            get { return _handlerID; }

            set
            {
                if (_handlerID == value)
                    return;

                _handlerID = value;
                NotifyPropertyChanged(nameof(HandlerID));
            }
        }
        public int HandlerInformationID
        {
            get { return _handlerInformationID; }

            set
            {
                if (_handlerInformationID == value)
                    return;

                _handlerInformationID = value;
                NotifyPropertyChanged(nameof(HandlerInformationID));
            }
        }
        public string HandlerName
        {
            get { return _handlerName; }

            set
            {
                if (string.Equals(_handlerName, value, StringComparison.Ordinal))
                    return;

                _handlerName = value;
                NotifyPropertyChanged(nameof(HandlerName));
            }
        }
        public int InventoryCount
        {
            get { return _inventoryCount; }

            set
            {
                if (_inventoryCount == value)
                    return;

                _inventoryCount = value;
                NotifyPropertyChanged(nameof(InventoryCount));
            }
        }
        public decimal InventoryGrossWeightLbs
        {
            get { return _inventoryGrossWeightLbs; }

            set
            {
                // Decimal equality ignores trailing zeros, so 2000.0 replacing 2000 is treated as
                // unchanged and is not stored.
                if (_inventoryGrossWeightLbs == value)
                    return;

                _inventoryGrossWeightLbs = value;
                NotifyPropertyChanged(nameof(InventoryGrossWeightLbs));
            }
        }
        public decimal InventoryNetWeightLbs
        {
            get { return _inventoryNetWeightLbs; }

            set
            {
                if (_inventoryNetWeightLbs == value)
                    return;

                _inventoryNetWeightLbs = value;
                NotifyPropertyChanged(nameof(InventoryNetWeightLbs));
            }
        }
        public decimal InventoryTareWeightLbs
        {
            get { return _inventoryTareWeightLbs; }

            set
            {
                if (_inventoryTareWeightLbs == value)
                    return;

                _inventoryTareWeightLbs = value;
                NotifyPropertyChanged(nameof(InventoryTareWeightLbs));
            }
        }
        public bool IsHash
        {
            get { return _isHash; }

            set
            {
                if (_isHash == value)
                    return;

                _isHash = value;
                NotifyPropertyChanged(nameof(IsHash));
            }
        }
        public int? HashProductTypeID
        {
            get { return _hashProductTypeID; }

            set
            {
                if (_hashProductTypeID == value)
                    return;

                _hashProductTypeID = value;
                NotifyPropertyChanged(nameof(HashProductTypeID));
            }
        }
        public string HashProductTypeDescription
        {
            get { return _hashProductTypeDescription; }

            set
            {
                if (string.Equals(_hashProductTypeDescription, value, StringComparison.Ordinal))
                    return;

                _hashProductTypeDescription = value;
                NotifyPropertyChanged(nameof(HashProductTypeDescription));
            }
        }
    }

    /// <summary>
    /// Adds the individual inventory records to a manifest; the base totals such as InventoryCount
    /// stay separate properties and are not recomputed when this collection changes.
    /// </summary>
    public class OutboundShippingManifestWithInventory : OutboundShippingManifest
    {
        private IEnumerable<Inventories.Inventory> _inventories;

        public IEnumerable<Inventories.Inventory> Inventories
        {
            get { return _inventories; }

            set
            {
                // Unless the sequence's type overrides Equals, this compares references: assigning
                // a new collection with the same items raises a notification, while adding to or
                // removing from the stored collection in place raises nothing.
                if (object.Equals(_inventories, value))
                    return;

                _inventories = value;
                NotifyPropertyChanged(nameof(Inventories));
            }
        }
    }

    /// <summary>
    /// Adds the grower and handler locations and turns each into multi-line address text for
    /// display, alongside a ShippedFrom string that is stored as given.
    /// </summary>
    public class OutboundShippingManifestDetailed : OutboundShippingManifestWithInventory
    {
        private Identities.Location _growerLocation;
        private Identities.Location _shippedToHandlerLocation;
        private string _shippedFrom;

        public Identities.Location GrowerLocation
        {
            get { return _growerLocation; }

            set
            {
                if (object.Equals(_growerLocation, value))
                    return;

                _growerLocation = value;
                // The address text is derived from this field, so it is announced here; edits made
                // inside the same Location object bypass this setter and raise nothing.
                NotifyPropertyChanged(nameof(GrowerLocationTextualRepresentation));
                NotifyPropertyChanged(nameof(GrowerLocation));
            }
        }
        public string GrowerLocationTextualRepresentation
        {
            // Joins AddressLine1, then AddressLine2 and AddressLine3 only when they hold
            // non-whitespace text, then CityStateZip, with Environment.NewLine after every part
            // but the last. For lines "L1", "   ", null and "CSZ" the result is "L1", a newline,
            // then "CSZ"; blank lines are skipped, but AddressLine1 is always included even when
            // empty. A null GrowerLocation gives an empty string.
            get { return GrowerLocation != null ? GrowerLocation.AddressLine1 + Environment.NewLine + (!string.IsNullOrEmpty(GrowerLocation.AddressLine2?.Trim()) ? GrowerLocation.AddressLine2 + Environment.NewLine : string.Empty) + (!string.IsNullOrEmpty(GrowerLocation.AddressLine3?.Trim()) ? GrowerLocation.AddressLine3 + Environment.NewLine : string.Empty) + GrowerLocation.CityStateZip : string.Empty; }
        }
        public Identities.Location ShippedToHandlerLocation
        {
            get { return _shippedToHandlerLocation; }

            set
            {
                if (object.Equals(_shippedToHandlerLocation, value))
                    return;

                _shippedToHandlerLocation = value;
                // ShippedTo is computed from this location, so it is announced before the
                // location's own name.
                NotifyPropertyChanged(nameof(ShippedTo));
                NotifyPropertyChanged(nameof(ShippedToHandlerLocation));
            }
        }
        public string ShippedFrom
        {
            get { return _shippedFrom; }

            set
            {
                // ShippedFrom is free text with no derived property depending on it, so only its
                // own name is announced.
                if (string.Equals(_shippedFrom, value, StringComparison.Ordinal))
                    return;

                _shippedFrom = value;
                NotifyPropertyChanged(nameof(ShippedFrom));
            }
        }
        public string ShippedTo
        {
            // Applies the same joining rule as GrowerLocationTextualRepresentation to the handler
            // location, skipping blank AddressLine2 and AddressLine3 and returning an empty string
            // when the location is null; the two expressions are written out separately, so a
            // change to one format does not carry over to the other.
            get { return ShippedToHandlerLocation != null ? ShippedToHandlerLocation.AddressLine1 + Environment.NewLine + (!string.IsNullOrEmpty(ShippedToHandlerLocation.AddressLine2?.Trim()) ? ShippedToHandlerLocation.AddressLine2 + Environment.NewLine : string.Empty) + (!string.IsNullOrEmpty(ShippedToHandlerLocation.AddressLine3?.Trim()) ? ShippedToHandlerLocation.AddressLine3 + Environment.NewLine : string.Empty) + ShippedToHandlerLocation.CityStateZip : string.Empty; }
        }
    }
}
