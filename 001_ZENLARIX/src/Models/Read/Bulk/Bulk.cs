/*
 * Read model of one bulk load, built on AuditableModel. It holds the load's transport equipment,
 * handler, weights, site, timestamps, status, live-shipment settings and the BulkInventories
 * entries loaded onto it. Every stored property uses the same pattern: the setter returns early
 * when the new value equals the old one, otherwise it stores the value and calls
 * NotifyPropertyChanged for itself and for each computed property that reads it, so bindings
 * re-read descriptions and flags. Computed members such as TruckDescription, RunIDs,
 * OutboundShipmentID, IsBinToBulk and IsLiveBulkShipmentReadyToShip keep no state and are
 * recalculated on every read. Those built on BulkInventories assume it has been assigned, since
 * LINQ over a null sequence throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Models.Read.Bulk
{
    /// <summary>
    /// NotifyPropertyChanged comes from the AuditableModel base, and no setter here checks ranges,
    /// so any int or decimal, including zero or negatives, is accepted as given.
    /// </summary>
    public class Bulk : ZENLARIX.Models.AuditableModel
    {
        #region Properties

        #region Base Info

        private int iD;
        public int ID
        {
            get => iD;
            set
            {
                // Guard against redundant notifications: setting ID from 5 to 5 stores nothing and
                // raises no event, and every setter in the class starts with a check like this.
                if (iD == value)
                    return;
                iD = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }

        private int cropYear;
        public int CropYear
        {
            get => cropYear;
            set
            {
                if (cropYear == value)
                    return;
                cropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }

        #endregion

        #region Transport Details

        //Truck

        private int? truckID;
        public int? TruckID
        {
            get => truckID;
            set
            {
                // Nullable.Equals treats two nulls as equal and null against any value as
                // different, so clearing a set TruckID to null does raise a notification.
                if (Nullable.Equals(truckID, value))
                    return;
                truckID = value;
                NotifyPropertyChanged(nameof(TruckID));
            }
        }

        private string truckLicensePlate;
        public string TruckLicensePlate
        {
            get => truckLicensePlate;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "abc1" to "ABC1" counts as a
                // change, while assigning null over null does not.
                if (string.Equals(truckLicensePlate, value, StringComparison.Ordinal))
                    return;
                truckLicensePlate = value;
                // TruckDescription is notified too because it is computed from this field; without
                // this line a bound description would keep showing the old plate.
                NotifyPropertyChanged(nameof(TruckDescription));
                NotifyPropertyChanged(nameof(TruckLicensePlate));
            }
        }

        private string truckMarkedNumber;
        public string TruckMarkedNumber
        {
            get => truckMarkedNumber;
            set
            {
                if (string.Equals(truckMarkedNumber, value, StringComparison.Ordinal))
                    return;
                truckMarkedNumber = value;
                NotifyPropertyChanged(nameof(TruckDescription));
                NotifyPropertyChanged(nameof(TruckMarkedNumber));
            }
        }

        /// <summary>
        /// Built on each read from the marked number and the plate. Marked "12" with plate "ABC123"
        /// gives "12 - ABC123", and a null marked number gives just the plate. A null plate with
        /// marked "12" gives "12 - " because string concatenation treats null as empty, and an
        /// empty marked number is not null, so it yields " - ABC123".
        /// </summary>
        public string TruckDescription
        {
            get
            {
                const string seperator = " - ";

                // If there is no marked number, return the license plate
                return this.TruckMarkedNumber == null
                    ? this.TruckLicensePlate
                    : this.TruckMarkedNumber + seperator + this.TruckLicensePlate;
            }
        }

        // Front trailer

        private int frontTrailerID;
        /// <summary>
        /// Unlike TruckID and RearTrailerID this ID is not nullable, so an unset value reads as 0.
        /// </summary>
        public int FrontTrailerID
        {
            get => frontTrailerID;
            set
            {
                if (frontTrailerID == value)
                    return;
                frontTrailerID = value;
                NotifyPropertyChanged(nameof(FrontTrailerID));
            }
        }

        private string frontTrailerLicensePlate;
        public string FrontTrailerLicensePlate
        {
            get => frontTrailerLicensePlate;
            set
            {
                if (string.Equals(frontTrailerLicensePlate, value, StringComparison.Ordinal))
                    return;
                frontTrailerLicensePlate = value;
                NotifyPropertyChanged(nameof(FrontTrailerDescription));
                NotifyPropertyChanged(nameof(FrontTrailerLicensePlate));
            }
        }

        private string frontTrailerMarkedNumber;
        public string FrontTrailerMarkedNumber
        {
            get => frontTrailerMarkedNumber;
            set
            {
                if (string.Equals(frontTrailerMarkedNumber, value, StringComparison.Ordinal))
                    return;
                frontTrailerMarkedNumber = value;
                NotifyPropertyChanged(nameof(FrontTrailerDescription));
                NotifyPropertyChanged(nameof(FrontTrailerMarkedNumber));
            }
        }

        /// <summary>
        /// Same rule as TruckDescription, applied to the front trailer's marked number and plate;
        /// both of its source setters raise notification for it.
        /// </summary>
        public string FrontTrailerDescription
        {
            get
            {
                const string seperator = " - ";

                // If there is no marked number, return the license plate
                return this.FrontTrailerMarkedNumber == null
                    ? this.FrontTrailerLicensePlate
                    : this.FrontTrailerMarkedNumber + seperator + this.FrontTrailerLicensePlate;
            }
        }

        // Rear trailer

        private int? rearTrailerID;
        public int? RearTrailerID
        {
            get => rearTrailerID;
            set
            {
                if (Nullable.Equals(rearTrailerID, value))
                    return;
                rearTrailerID = value;
                NotifyPropertyChanged(nameof(RearTrailerID));
            }
        }

        private string rearTrailerLicensePlate;
        public string RearTrailerLicensePlate
        {
            get => rearTrailerLicensePlate;
            set
            {
                if (string.Equals(rearTrailerLicensePlate, value, StringComparison.Ordinal))
                    return;
                rearTrailerLicensePlate = value;
                NotifyPropertyChanged(nameof(RearTrailerDescription));
                NotifyPropertyChanged(nameof(RearTrailerLicensePlate));
            }
        }

        private string rearTrailerMarkedNumber;
        public string RearTrailerMarkedNumber
        {
            get => rearTrailerMarkedNumber;
            set
            {
                if (string.Equals(rearTrailerMarkedNumber, value, StringComparison.Ordinal))
                    return;
                rearTrailerMarkedNumber = value;
                NotifyPropertyChanged(nameof(RearTrailerDescription));
                NotifyPropertyChanged(nameof(RearTrailerMarkedNumber));
            }
        }

        /// <summary>
        /// Same rule again for the rear trailer: a null marked number returns the plate alone,
        /// which is itself null when both fields are unset.
        /// </summary>
        public string RearTrailerDescription
        {
            get
            {
                const string seperator = " - ";

                // If there is no marked number, return the license plate
                return this.RearTrailerMarkedNumber == null
                    ? this.RearTrailerLicensePlate
                    : this.RearTrailerMarkedNumber + seperator + this.RearTrailerLicensePlate;
            }
        }

        #endregion

        #region Handler

        private int handlerID;
        /// <summary>
        /// HandlerID, HandlerInformationID and HandlerName are independent; no setter updates any
        /// of the other two, so each is kept only as given.
        /// </summary>
        public int HandlerID
        {
            get => handlerID;
            set
            {
                if (handlerID == value)
                    return;
                handlerID = value;
                NotifyPropertyChanged(nameof(HandlerID));
            }
        }

        private int handlerInformationID;
        public int HandlerInformationID
        {
            get => handlerInformationID;
            set
            {
                if (handlerInformationID == value)
                    return;
                handlerInformationID = value;
                NotifyPropertyChanged(nameof(HandlerInformationID));
            }
        }

        private string handlerName;
        public string HandlerName
        {
            get => handlerName;
            set
            {
                if (string.Equals(handlerName, value, StringComparison.Ordinal))
                    return;
                handlerName = value;
                NotifyPropertyChanged(nameof(HandlerName));
            }
        }

        #endregion

        #region Weights

        private decimal? totalGrossWeightLbs;
        /// <summary>
        /// Gross and net weights are nullable, so null stays distinct from 0; no computed property
        /// in this class relates gross, net and tare to each other.
        /// </summary>
        public decimal? TotalGrossWeightLbs
        {
            get => totalGrossWeightLbs;
            set
            {
                if (Nullable.Equals(totalGrossWeightLbs, value))
                    return;
                totalGrossWeightLbs = value;
                NotifyPropertyChanged(nameof(TotalGrossWeightLbs));
            }
        }

        private decimal? totalNetWeightLbs;
        public decimal? TotalNetWeightLbs
        {
            get => totalNetWeightLbs;
            set
            {
                if (Nullable.Equals(totalNetWeightLbs, value))
                    return;
                totalNetWeightLbs = value;
                NotifyPropertyChanged(nameof(TotalNetWeightLbs));
            }
        }

        private decimal totalTareWeightLbs;
        /// <summary>
        /// Tare weight is a plain decimal, so it defaults to 0 rather than null when never
        /// assigned.
        /// </summary>
        public decimal TotalTareWeightLbs
        {
            get => totalTareWeightLbs;
            set
            {
                // decimal.Equals compares numeric value, so 100.0 and 100.00 are equal and a
                // change of scale alone raises no notification.
                if (decimal.Equals(totalTareWeightLbs, value))
                    return;
                totalTareWeightLbs = value;
                NotifyPropertyChanged(nameof(TotalTareWeightLbs));
            }
        }

        #endregion

        #region Site

        private int siteID;
        public int SiteID
        {
            get => siteID;
            set
            {
                if (siteID == value)
                    return;
                siteID = value;
                NotifyPropertyChanged(nameof(SiteID));
            }
        }

        private string siteDescription;
        public string SiteDescription
        {
            get => siteDescription;
            set
            {
                if (string.Equals(siteDescription, value, StringComparison.Ordinal))
                    return;
                siteDescription = value;
                NotifyPropertyChanged(nameof(SiteDescription));
            }
        }

        #endregion

        #region Current can Delete

        //Determines if the whole bulk can be deleted
        private bool canDelete;
        /// <summary>
        /// A stored flag only: nothing in this class computes it from status or inventories, and it
        /// stays false until assigned.
        /// </summary>
        public bool CanDelete
        {
            get => canDelete;
            set
            {
                if (canDelete == value)
                    return;
                canDelete = value;
                NotifyPropertyChanged(nameof(CanDelete));
            }
        }

        #endregion

        #region Inventories

        private IEnumerable<BulkInventory> bulkInventories;
        /// <summary>
        /// RunIDs, RunsTextualRepresentation, OutboundShipmentID and IsBinToBulk all read this
        /// sequence, so the setter notifies all four when it is replaced.
        /// </summary>
        public IEnumerable<BulkInventory> BulkInventories
        {
            get => bulkInventories;
            set
            {
                // The static Equals returns true for the same reference, so reassigning the same
                // collection instance is ignored; adding or removing items inside that collection
                // raises no notification for it or for its dependants.
                if (Equals(bulkInventories, value))
                    return;
                bulkInventories = value;
                NotifyPropertyChanged(nameof(RunIDs));
                NotifyPropertyChanged(nameof(RunsTextualRepresentation));
                NotifyPropertyChanged(nameof(OutboundShipmentID));
                NotifyPropertyChanged(nameof(IsBinToBulk));
                NotifyPropertyChanged(nameof(BulkInventories));
            }
        }

        /// <summary>
        /// Distinct original run IDs across the entries, so entries with runs 7, 3 and 7 give the
        /// two IDs 7 and 3. Each entry's OriginalRunID must have a value, since reading .Value on
        /// an empty nullable throws InvalidOperationException.
        /// </summary>
        public IEnumerable<int> RunIDs => this.BulkInventories.Select(x => x.OriginalRunID.Value).Distinct();
        /// <summary>
        /// Joins those IDs with commas and no spaces, for example "7,3"; an empty inventory list
        /// gives an empty string.
        /// </summary>
        public string RunsTextualRepresentation => string.Join(",", this.RunIDs);

        #endregion

        #region Timestamps

        private DateTimeOffset? inventoryAttachedDTS;
        /// <summary>
        /// The three timestamps are nullable and independent; no setter here orders them or derives
        /// Status from them.
        /// </summary>
        public DateTimeOffset? InventoryAttachedDTS
        {
            get => inventoryAttachedDTS;
            set
            {
                if (Nullable.Equals(inventoryAttachedDTS, value))
                    return;
                inventoryAttachedDTS = value;
                NotifyPropertyChanged(nameof(InventoryAttachedDTS));
            }
        }

        private DateTimeOffset? acquiredGrossDTS;
        public DateTimeOffset? AcquiredGrossDTS
        {
            get => acquiredGrossDTS;
            set
            {
                if (Nullable.Equals(acquiredGrossDTS, value))
                    return;
                acquiredGrossDTS = value;
                NotifyPropertyChanged(nameof(AcquiredGrossDTS));
            }
        }

        private DateTimeOffset? shippedDTS;
        public DateTimeOffset? ShippedDTS
        {
            get => shippedDTS;
            set
            {
                if (Nullable.Equals(shippedDTS, value))
                    return;
                shippedDTS = value;
                NotifyPropertyChanged(nameof(ShippedDTS));
            }
        }

        #endregion

        #region Status

        private BulkStatus status;
        /// <summary>
        /// Only Status itself is notified, since no computed property in this class reads it.
        /// OutboundShipmentID below has no setter: it is taken from the first inventory entry and
        /// is null when the list is empty or that entry has none.
        /// </summary>
        public BulkStatus Status
        {
            get => status;
            set
            {
                if (status == value)
                    return;
                status = value;
                NotifyPropertyChanged(nameof(Status));
            }
        }

        // Not stored on API
        public int? OutboundShipmentID => this.BulkInventories.FirstOrDefault()?.OutboundShipmentID;

        #endregion

        #region Live Bulk Shipment

        // Whether or not the live bulk shipment toggle has been enabled on the bulk loads' screen
        private bool isLiveBulkShipment;
        /// <summary>
        /// Toggling this flag changes both the Live/Drop description and the ready-to-ship check,
        /// so both are notified before the flag itself.
        /// </summary>
        public bool IsLiveBulkShipment
        {
            get => isLiveBulkShipment;
            set
            {
                if (isLiveBulkShipment == value)
                    return;
                isLiveBulkShipment = value;
                NotifyPropertyChanged(nameof(IsLiveBulkShipmentDescription));
                NotifyPropertyChanged(nameof(IsLiveBulkShipmentReadyToShip));
                NotifyPropertyChanged(nameof(IsLiveBulkShipment));
            }
        }

        private int? liveShipmentCarrierID;
        /// <summary>
        /// Carrier, driver and weight cert each feed IsLiveBulkShipmentReadyToShip, so each of
        /// their setters notifies it.
        /// </summary>
        public int? LiveShipmentCarrierID
        {
            get => liveShipmentCarrierID;
            set
            {
                if (Nullable.Equals(liveShipmentCarrierID, value))
                    return;
                liveShipmentCarrierID = value;
                NotifyPropertyChanged(nameof(IsLiveBulkShipmentReadyToShip));
                NotifyPropertyChanged(nameof(LiveShipmentCarrierID));
            }
        }

        private int? liveShipmentDriverID;
        public int? LiveShipmentDriverID
        {
            get => liveShipmentDriverID;
            set
            {
                if (Nullable.Equals(liveShipmentDriverID, value))
                    return;
                liveShipmentDriverID = value;
                NotifyPropertyChanged(nameof(IsLiveBulkShipmentReadyToShip));
                NotifyPropertyChanged(nameof(LiveShipmentDriverID));
            }
        }

        // The shipment weight cert associated with the shipment
        private string liveShipmentWeightCert;
        /// <summary>
        /// Only null counts as missing in the ready-to-ship check, so an empty string still passes
        /// it.
        /// </summary>
        public string LiveShipmentWeightCert
        {
            get => liveShipmentWeightCert;
            set
            {
                if (string.Equals(liveShipmentWeightCert, value, StringComparison.Ordinal))
                    return;
                liveShipmentWeightCert = value;
                NotifyPropertyChanged(nameof(IsLiveBulkShipmentReadyToShip));
                NotifyPropertyChanged(nameof(LiveShipmentWeightCert));
            }
        }

        /// <summary>
        /// Picks the Live or the Drop resource string according to IsLiveBulkShipment.
        /// </summary>
        public string IsLiveBulkShipmentDescription => IsLiveBulkShipment ? BriteLor.Properties.Strings.Live : BriteLor.Properties.Strings.Drop;

        #endregion

        #region Truck Vehicle Tare Weight

        private decimal? truckVehicleTareWeightLbs;
        /// <summary>
        /// Kept apart from TotalTareWeightLbs; nothing here copies one into the other.
        /// </summary>
        public decimal? TruckVehicleTareWeightLbs
        {
            get => truckVehicleTareWeightLbs;
            set
            {
                if (Nullable.Equals(truckVehicleTareWeightLbs, value))
                    return;
                truckVehicleTareWeightLbs = value;
                NotifyPropertyChanged(nameof(TruckVehicleTareWeightLbs));
            }
        }

        #endregion

        #region IsManualWeightEntry

        private bool isManualWeightEntry;
        /// <summary>
        /// Plain flag with no dependants; setting it does not alter any weight property.
        /// </summary>
        public bool IsManualWeightEntry
        {
            get => isManualWeightEntry;
            set
            {
                if (isManualWeightEntry == value)
                    return;
                isManualWeightEntry = value;
                NotifyPropertyChanged(nameof(IsManualWeightEntry));
            }
        }

        #endregion

        #region IsBinToBulk

        /// <summary>
        /// True when at least one entry is bin-to-bulk and false for an empty list. Nothing in this
        /// class forwards an entry's own IsBinToBulk change, so bindings refresh this only when
        /// BulkInventories is replaced.
        /// </summary>
        public bool IsBinToBulk => this.BulkInventories.Any(x => x.IsBinToBulk);

        #endregion

        #region IsLiveBulkShipmentReadyToShip

        /// <summary>
        /// True only when the live toggle is on and carrier, driver and weight cert are all
        /// non-null. With the toggle on, carrier 4, driver 9 and cert "W1" give true, and clearing
        /// any one of them gives false.
        /// </summary>
        public bool IsLiveBulkShipmentReadyToShip
        {
            get
            {
                // The toggle is checked first, so a drop shipment is never ready, whatever the
                // other three values are.
                if (!IsLiveBulkShipment)
                    return false;
                if (LiveShipmentCarrierID is null)
                    return false;
                if (LiveShipmentDriverID is null)
                    return false;
                if (LiveShipmentWeightCert is null)
                    return false;
                return true;
            }
        }

        #endregion

        #endregion
    }
}
