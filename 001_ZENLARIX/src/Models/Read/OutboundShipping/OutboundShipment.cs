using System;
using System.Collections.Generic;
using BriteLor.Utilities;
using ZENLARIX.Models.Read.Identities;
using BriteLor.Properties;
using System.Linq;

namespace ZENLARIX.Models.Read.OutboundShipping
{
    public class OutboundShipment : AuditableModel
    {
        #region Properties

        private Int32 _id;
        /// <summary>
        /// Unique identifier for this outbound shipment.
        /// </summary>
        public Int32 ID
        {
            get { return _id; }
            set
            {
                // Every setter follows this pattern: an unchanged value returns before the field
                // is written, so bindings are notified only on real changes.
                if (_id == value)
                    return;
                _id = value;
                NotifyPropertyChanged("ID");
            }
        }

        private Int32 _cropYear;
        /// <summary>
        /// The crop year in which this outbound shipment was created.
        /// </summary>
        public Int32 CropYear
        {
            get { return _cropYear; }
            set
            {
                if (_cropYear == value)
                    return;
                _cropYear = value;
                NotifyPropertyChanged("CropYear");
            }
        }

        private OutboundShipmentTruckingInformation _outboundShipmentTruckingInformation;
        /// <summary>
        /// Associated trucking information.
        /// </summary>
        public OutboundShipmentTruckingInformation OutboundShipmentTruckingInformation
        {
            get { return _outboundShipmentTruckingInformation; }
            set
            {
                // Object.Equals treats two nulls as equal and otherwise uses the type's own
                // Equals, so an instance that compares equal to the current one is not stored and
                // raises no change.
                if (Object.Equals(_outboundShipmentTruckingInformation, value)) 
                    return;
                _outboundShipmentTruckingInformation = value;
                NotifyPropertyChanged("OutboundShipmentTruckingInformation");
            }
        }

        private DateTimeOffset _createdDateTime;
        /// <summary>
        /// The date and time this outbound shipment was created.
        /// </summary>
        public DateTimeOffset CreatedDateTime
        {
            get { return _createdDateTime; }
            set
            {
                if (_createdDateTime == value)
                    return;
                _createdDateTime = value;
                NotifyPropertyChanged("CreatedDateTime");
            }
        }

        private DateTimeOffset? _truckingInformationAttachedDTS;
        /// <summary>
        /// When the trucking information was attached.
        /// </summary>
        public DateTimeOffset? TruckingInformationAttachedDTS
        {
            get { return _truckingInformationAttachedDTS; }
            set
            {
                // Nullable comparison treats two nulls as equal and a null against a value as
                // different, so clearing a set time raises a change.
                if (_truckingInformationAttachedDTS == value) 
                    return;
                _truckingInformationAttachedDTS = value;
                NotifyPropertyChanged("TruckingInformationAttachedDTS");
            }
        }

        private DateTimeOffset? _loadedAt;
        /// <summary>
        /// The date and time this outbound shipment was loaded on a truck.
        /// </summary>
        public DateTimeOffset? LoadedDTS
        {
            get { return _loadedAt; }
            set
            {
                if (_loadedAt == value)
                    return;
                _loadedAt = value;
                NotifyPropertyChanged("LoadedDTS");
            }
        }

        private DateTimeOffset? _departedAt;
        /// <summary>
        /// The date and time this outbound shipment departed the site.
        /// </summary>
        public DateTimeOffset? DepartedDTS
        {
            get { return _departedAt; }
            set
            {
                if (_departedAt == value)
                    return;
                _departedAt = value;
                NotifyPropertyChanged("DepartedDTS");
            }
        }

        private IEnumerable<string> _outboundShippingManifestNumbers;
        /// <summary>
        /// The generated numbers of manifests.
        /// </summary>
        public IEnumerable<string> OutboundShippingManifestNumbers
        {
            get { return _outboundShippingManifestNumbers; }
            set
            {
                if (Object.Equals(_outboundShippingManifestNumbers, value)) 
                    return;
                _outboundShippingManifestNumbers = value;
                // The joined-string property is computed from this collection, so its change is
                // raised as well; the equality check compares references, so edits made inside the
                // same collection raise nothing.
                NotifyPropertyChanged("OutboundShippingManifestNumber");
                NotifyPropertyChanged("OutboundShippingManifestNumbers");
            }
        }

        /// <summary>
        /// The generated numbers of manifests as a comma-delimited string.
        /// </summary>
        public string OutboundShippingManifestNumber => String.Join(", ", OutboundShippingManifestNumbers);

        private OutboundShipmentStatus _status;
        /// <summary>
        /// Current shipment status.
        /// </summary>
        public OutboundShipmentStatus Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                    return;
                _status = value;
                // StatusDescription is derived from Status and holds no field of its own, so it is
                // notified here whenever the status changes.
                NotifyPropertyChanged("StatusDescription");
                NotifyPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Convenience property for the status description.
        /// </summary>
        public string StatusDescription
        {
            get
            {
                // Any status without a case here, including a value added to the enum later, is
                // shown as the unknown text instead of throwing.
                switch (Status)
                {
                    case OutboundShipmentStatus.AwaitingTruck:
                        return Strings.AwaitingTruck;
                    case OutboundShipmentStatus.AwaitingLoading:
                        return Strings.AwaitingLoading;
                    case OutboundShipmentStatus.AwaitingGross:
                        return Strings.AwaitingGross;
                    case OutboundShipmentStatus.Departed:
                        return Strings.Departed;
                    default:
                        return Strings.Unknown;
                }
            }
        }

        private int? _siteID;
        /// <summary>
        /// The ID of the site to which this outbound shipment is to be arriving.
        /// </summary>
        public Int32? SiteID
        {
            get { return _siteID; }
            set
            {
                if (_siteID == value)
                    return;
                _siteID = value;
                NotifyPropertyChanged("SiteID");
            }
        }

        private string _siteDescription;
        /// <summary>
        /// The description of the site to which this outbound shipment is to be arriving.
        /// </summary>
        public string SiteDescription
        {
            get { return _siteDescription; }
            set
            {
                // Ordinal comparison makes a change of case count as a change, and two nulls count
                // as equal.
                if (String.Equals(_siteDescription, value, StringComparison.Ordinal)) 
                    return;
                _siteDescription = value;
                NotifyPropertyChanged("SiteDescription");
            }
        }

        private Location _siteLocation;
        /// <summary>
        /// The site location to which this outbound shipment is to be arriving.
        /// </summary>
        public Location SiteLocation
        {
            get { return _siteLocation; }
            set
            {
                if (Object.Equals(_siteLocation, value))
                    return;
                _siteLocation = value;
                // SiteLocationTextualDescription is built from this location on each read, so it
                // is notified together with it.
                NotifyPropertyChanged("SiteLocationTextualDescription");
                NotifyPropertyChanged("SiteLocation");
            }
        }

        /// <summary>
        /// Textual description of the site.
        /// </summary>
        public string SiteLocationTextualDescription
        {
            get
            {
                if (SiteLocation == null)
                    return String.Empty;
                // Address lines 2 and 3 are emitted only when they hold text beyond whitespace,
                // each followed by a line break; line 1 and the city, state and zip line are
                // always present. With lines 2 and 3 blank the result is two lines: AddressLine1,
                // then CityStateZip.
                return SiteLocation.AddressLine1 + System.Environment.NewLine +
                    (!String.IsNullOrEmpty(SiteLocation.AddressLine2?.Trim()) ? SiteLocation.AddressLine2 + System.Environment.NewLine : 
                    String.Empty) + (!String.IsNullOrEmpty(SiteLocation.AddressLine3?.Trim()) ? SiteLocation.AddressLine3 + System.Environment.NewLine : 
                    String.Empty) + SiteLocation.CityStateZip;
            }
        }

        private bool _isBulk;
        /// <summary>
        /// Indicates whether this outbound shipment is for bulk or packaged inventory.
        /// </summary>
        public Boolean IsBulk
        {
            get { return _isBulk; }
            set
            {
                if (_isBulk == value)
                    return;
                _isBulk = value;
                NotifyPropertyChanged("IsBulk");
            }
        }

        private bool _isLiveBulkShipment;
        /// <summary>
        /// Indicates whether this load is loaded off the bulk storage site the same day.
        /// </summary>
        public Boolean IsLiveBulkShipment
        {
            get { return _isLiveBulkShipment; }
            set
            {
                if (_isLiveBulkShipment == value)
                    return;
                _isLiveBulkShipment = value;
                NotifyPropertyChanged("IsLiveBulkShipment");
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// OutboundShipment that includes the OutboundShippingManifests contained within it.
    /// </summary>
    public class OutboundShipmentWithManifests : OutboundShipment
    {
        #region Properties

        private IEnumerable<OutboundShippingManifest> _outboundShipmentManifests;
        /// <summary>
        /// Associated OutboundShippingManifests.
        /// </summary>
        public IEnumerable<OutboundShippingManifest> OutboundShippingManifests
        {
            get { return _outboundShipmentManifests; }
            set
            {
                if (Object.Equals(_outboundShipmentManifests, value))
                    return;
                // Every summary below is computed from this collection on each read, so replacing
                // it raises a change for each dependent name as well as for the collection itself;
                // a new summary property needs its name added here. Mutating the existing
                // collection in place raises nothing, because only a different reference gets past
                // the equality check.
                _outboundShipmentManifests = value;
                NotifyPropertyChanged("ManifestNumbers");
                NotifyPropertyChanged("GrowerNames");
                NotifyPropertyChanged("FieldNames");
                NotifyPropertyChanged("VarietyNames");
                NotifyPropertyChanged("HandlerNames");
                NotifyPropertyChanged("ProductTypes");
                NotifyPropertyChanged("FarmingTypes");
                NotifyPropertyChanged("HashProductTypes");
                NotifyPropertyChanged("InventoryCount");
                NotifyPropertyChanged("ManifestCount");
                NotifyPropertyChanged("InventoryGrossWeightLbs");
                NotifyPropertyChanged("InventoryNetWeightLbs");
                NotifyPropertyChanged("OutboundShippingManifests");
            }
        }

        /// <summary>
        /// The manifest numbers of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String ManifestNumbers
        {
            get
            {
                // Duplicates are removed and the remaining values joined by a bare comma in
                // manifest order. Reading this while the collection is null throws, as do all the
                // summaries below.
                return String.Join(",", OutboundShippingManifests.Select(x => x.ManifestNumber).Distinct());
            }
        }
        /// <summary>
        /// The growers of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String GrowerNames
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.GrowerName).Distinct());
            }
        }

        /// <summary>
        /// The fields of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String FieldNames
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.FieldName).Distinct());
            }
        }

        /// <summary>
        /// The varieties of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String VarietyNames
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.VarietyDescription).Distinct());
            }
        }

        /// <summary>
        /// The handlers of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String HandlerNames
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.HandlerName).Distinct());
            }
        }

        /// <summary>
        /// The product types of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String ProductTypes
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.ProductTypeID.GetEnumDescription()).Distinct());
            }
        }

        /// <summary>
        /// The farming types of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String FarmingTypes
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.FarmingTypeDescription).Distinct());
            }
        }

        /// <summary>
        /// The hash product types of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String HashProductTypes
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.HashProductTypeDescription).Distinct());
            }
        }

        /// <summary>
        /// Returns the sum of inventory counts.
        /// </summary>
        public Int32 InventoryCount
        {
            get
            {
                // Returns 0 when there are no manifests; an int total past Int32.MaxValue throws
                // OverflowException.
                return OutboundShippingManifests.Sum(x => x.InventoryCount);
            }
        }

        /// <summary>
        /// Returns the total manifest count.
        /// </summary>
        public Int32 ManifestCount
        {
            get
            {
                // Count enumerates the whole sequence unless it is a collection that already knows
                // its size.
                return OutboundShippingManifests.Count();
            }
        }

        /// <summary>
        /// Returns the sum of inventory gross weights, or the largest one for bulk shipments.
        /// </summary>
        public Decimal InventoryGrossWeightLbs
        {
            get
            {
                // Bulk manifests are summed for net weight but not for gross: gross takes the
                // single largest manifest value, so manifests 40,000, 41,500 and 39,800 give
                // 41,500, while a packaged shipment gives their sum, 121,300. Max on an empty
                // sequence of decimals throws InvalidOperationException, so a bulk shipment must
                // hold at least one manifest before this is read, whereas the packaged branch
                // returns 0 on empty.
                return IsBulk ? OutboundShippingManifests.Max(x => x.InventoryGrossWeightLbs) : OutboundShippingManifests.Sum(x => x.InventoryGrossWeightLbs);
            }
        }

        /// <summary>
        /// Returns the sum of inventory net weights.
        /// </summary>
        public Decimal InventoryNetWeightLbs
        {
            get
            {
                return OutboundShippingManifests.Sum(x => x.InventoryNetWeightLbs);
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// OutboundShipment that includes the OutboundShippingManifestWithInventory contained within it.
    /// </summary>
    public class OutboundShipmentWithManifestsAndInventory : OutboundShipment
    {
        #region Properties

        private IEnumerable<OutboundShippingManifestWithInventory> _outboundShipmentManifests;
        /// <summary>
        /// Associated OutboundShippingManifests.
        /// </summary>
        public IEnumerable<OutboundShippingManifestWithInventory> OutboundShippingManifests
        {
            get { return _outboundShipmentManifests; }
            set
            {
                if (Object.Equals(_outboundShipmentManifests, value))
                    return;
                // Every summary below is computed from this collection on each read, so replacing
                // it raises a change for each dependent name as well as for the collection itself;
                // a new summary property needs its name added here. Mutating the existing
                // collection in place raises nothing, because only a different reference gets past
                // the equality check.
                _outboundShipmentManifests = value;
                NotifyPropertyChanged("ManifestNumbers");
                NotifyPropertyChanged("GrowerNames");
                NotifyPropertyChanged("FieldNames");
                NotifyPropertyChanged("VarietyNames");
                NotifyPropertyChanged("HandlerNames");
                NotifyPropertyChanged("ProductTypes");
                NotifyPropertyChanged("FarmingTypes");
                NotifyPropertyChanged("HashProductTypes");
                NotifyPropertyChanged("InventoryCount");
                NotifyPropertyChanged("ManifestCount");
                NotifyPropertyChanged("InventoryGrossWeightLbs");
                NotifyPropertyChanged("InventoryNetWeightLbs");
                NotifyPropertyChanged("OutboundShippingManifests");
            }
        }

        /// <summary>
        /// The manifest numbers of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String ManifestNumbers
        {
            get
            {
                // Duplicates are removed and the remaining values joined by a bare comma in
                // manifest order. Reading this while the collection is null throws, as do all the
                // summaries below.
                return String.Join(",", OutboundShippingManifests.Select(x => x.ManifestNumber).Distinct());
            }
        }
        /// <summary>
        /// The growers of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String GrowerNames
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.GrowerName).Distinct());
            }
        }

        /// <summary>
        /// The fields of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String FieldNames
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.FieldName).Distinct());
            }
        }

        /// <summary>
        /// The varieties of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String VarietyNames
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.VarietyDescription).Distinct());
            }
        }

        /// <summary>
        /// The handlers of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String HandlerNames
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.HandlerName).Distinct());
            }
        }

        /// <summary>
        /// The product types of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String ProductTypes
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.ProductTypeID.GetEnumDescription()).Distinct());
            }
        }

        /// <summary>
        /// The farming types of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String FarmingTypes
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.FarmingTypeDescription).Distinct());
            }
        }

        /// <summary>
        /// The hash product types of the OutboundShippingManifests contained by this shipment.
        /// </summary>
        public String HashProductTypes
        {
            get
            {
                return String.Join(",", OutboundShippingManifests.Select(x => x.HashProductTypeDescription).Distinct());
            }
        }

        /// <summary>
        /// Returns the sum of inventory counts.
        /// </summary>
        public Int32 InventoryCount
        {
            get
            {
                // Returns 0 when there are no manifests; an int total past Int32.MaxValue throws
                // OverflowException.
                return OutboundShippingManifests.Sum(x => x.InventoryCount);
            }
        }

        /// <summary>
        /// Returns the total manifest count.
        /// </summary>
        public Int32 ManifestCount
        {
            get
            {
                // Count enumerates the whole sequence unless it is a collection that already knows
                // its size.
                return OutboundShippingManifests.Count();
            }
        }

        /// <summary>
        /// Returns the sum of inventory gross weights, or the largest one for bulk shipments.
        /// </summary>
        public Decimal InventoryGrossWeightLbs
        {
            get
            {
                // Bulk manifests are summed for net weight but not for gross: gross takes the
                // single largest manifest value, so manifests 40,000, 41,500 and 39,800 give
                // 41,500, while a packaged shipment gives their sum, 121,300. Max on an empty
                // sequence of decimals throws InvalidOperationException, so a bulk shipment must
                // hold at least one manifest before this is read, whereas the packaged branch
                // returns 0 on empty.
                return IsBulk ? OutboundShippingManifests.Max(x => x.InventoryGrossWeightLbs) : OutboundShippingManifests.Sum(x => x.InventoryGrossWeightLbs);
            }
        }

        /// <summary>
        /// Returns the sum of inventory net weights.
        /// </summary>
        public Decimal InventoryNetWeightLbs
        {
            get
            {
                return OutboundShippingManifests.Sum(x => x.InventoryNetWeightLbs);
            }
        }

        #endregion Properties
    }
}
