/*
 * Read model of one inventory entry placed on a bulk, extending Inventory with the bulk ID, truck
 * and trailer details, status, layer and bin-to-bulk flags and an attached
 * BulkInventoryInformation. Its setters follow the same skip-if-equal-then-notify pattern and also
 * notify the descriptions and permission flags that read them. CanBeRemovedFromRun and
 * CanUndoBinToBulk combine these flags with GrossWeightLbs and ToInventoryProcessID from the
 * Inventory base to decide which actions an entry allows, and both are recalculated on each read.
 */
using ZENLARIX.Models.Read.Inventories;
using System;

namespace ZENLARIX.Models.Read.Bulk
{
    /// <summary>
    /// NotifyPropertyChanged, GrossWeightLbs and ToInventoryProcessID used below are all inherited
    /// through Inventory.
    /// </summary>
    public class BulkInventory : Inventory
    {
        #region Properties

        #region Bulk Related

        private int bulkID;
        /// <summary>
        /// ID of the owning bulk, stored as given; nothing here checks it against any Bulk's ID.
        /// </summary>
        public int BulkID
        {
            get => bulkID;
            set
            {
                if (bulkID == value)
                    return;
                bulkID = value;
                NotifyPropertyChanged(nameof(BulkID));
            }
        }

        #endregion

        #region Transport Equipment

        // Truck

        private int? truckID;
        public int? TruckID
        {
            get => truckID;
            set
            {
                if (Nullable.Equals(truckID, value))
                    return;
                truckID = value;
                NotifyPropertyChanged(nameof(TruckID));
            }
        }

        private string truckLicensePlate;
        /// <summary>
        /// The plate and marked-number setters notify TruckDescription, which uses the same rule as
        /// on Bulk: marked "5" with plate "XY9" gives "5 - XY9", and no marked number gives the
        /// plate alone.
        /// </summary>
        public string TruckLicensePlate
        {
            get => truckLicensePlate;
            set
            {
                if (string.Equals(truckLicensePlate, value, StringComparison.Ordinal))
                    return;
                truckLicensePlate = value;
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

        private string frontTrailerLicensePlate;
        /// <summary>
        /// Front trailer fields also notify CombinedTrailerDescription, because it is built from
        /// FrontTrailerDescription.
        /// </summary>
        public string FrontTrailerLicensePlate
        {
            get => frontTrailerLicensePlate;
            set
            {
                if (string.Equals(frontTrailerLicensePlate, value, StringComparison.Ordinal))
                    return;
                frontTrailerLicensePlate = value;
                NotifyPropertyChanged(nameof(FrontTrailerDescription));
                NotifyPropertyChanged(nameof(CombinedTrailerDescription));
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
                NotifyPropertyChanged(nameof(CombinedTrailerDescription));
                NotifyPropertyChanged(nameof(FrontTrailerMarkedNumber));
            }
        }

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
        /// <summary>
        /// The rear trailer plate and marked number each notify three properties: themselves,
        /// RearTrailerDescription and CombinedTrailerDescription.
        /// </summary>
        public string RearTrailerLicensePlate
        {
            get => rearTrailerLicensePlate;
            set
            {
                if (string.Equals(rearTrailerLicensePlate, value, StringComparison.Ordinal))
                    return;
                rearTrailerLicensePlate = value;
                NotifyPropertyChanged(nameof(RearTrailerDescription));
                NotifyPropertyChanged(nameof(CombinedTrailerDescription));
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
                NotifyPropertyChanged(nameof(CombinedTrailerDescription));
                NotifyPropertyChanged(nameof(RearTrailerMarkedNumber));
            }
        }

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

        /// <summary>
        /// Joins the two trailer descriptions: front "T1 - XYZ" with rear "QRS" gives "T1 - XYZ,
        /// QRS". When only one side is present it is returned alone, and with neither present the
        /// result is an empty string, not null. A side's description is null only when both its
        /// marked number and its plate are null.
        /// </summary>
        public string CombinedTrailerDescription
        {
            get
            {
                if (FrontTrailerDescription != null)
                {
                    return RearTrailerDescription != null
                    ? this.FrontTrailerDescription + ", " + this.RearTrailerDescription
                    : FrontTrailerDescription;
                }

                // Reached only when there is no front description.
                return RearTrailerDescription != null
                ? RearTrailerDescription
                : "";
            }
        }
        #endregion

        #region Bulk Inventory Inforation

        private BulkInventoryInformation bulkInventoryInformation;
        /// <summary>
        /// The guard uses the static Equals, so assigning the same instance does nothing, and
        /// changes inside that object are not reported by this property.
        /// </summary>
        public BulkInventoryInformation BulkInventoryInformation
        {
            get => bulkInventoryInformation;
            set
            {
                if (Equals(bulkInventoryInformation, value))
                    return;
                bulkInventoryInformation = value;
                NotifyPropertyChanged(nameof(BulkInventoryInformation));
            }
        }

        #endregion

        #region Bulk Status

        private BulkStatus bulkStatus;
        /// <summary>
        /// BulkStatus feeds both permission flags, so its setter notifies them before itself; the
        /// IsTopLayer and IsBinToBulk setters do the same.
        /// </summary>
        public BulkStatus BulkStatus
        {
            get => bulkStatus;
            set
            {
                if (bulkStatus == value)
                    return;
                bulkStatus = value;
                NotifyPropertyChanged(nameof(CanBeRemovedFromRun));
                NotifyPropertyChanged(nameof(CanUndoBinToBulk));
                NotifyPropertyChanged(nameof(BulkStatus));
            }
        }

        #endregion

        #region Is Top Layer

        private bool isTopLayer;
        public bool IsTopLayer
        {
            get => isTopLayer;
            set
            {
                if (isTopLayer == value)
                    return;
                isTopLayer = value;
                NotifyPropertyChanged(nameof(CanBeRemovedFromRun));
                NotifyPropertyChanged(nameof(CanUndoBinToBulk));
                NotifyPropertyChanged(nameof(IsTopLayer));
            }
        }

        #endregion

        #region Is Bin To Bulk

        private bool isBinToBulk;
        public bool IsBinToBulk
        {
            get => isBinToBulk;
            set
            {
                if (isBinToBulk == value)
                    return;
                isBinToBulk = value;
                NotifyPropertyChanged(nameof(CanBeRemovedFromRun));
                NotifyPropertyChanged(nameof(CanUndoBinToBulk));
                NotifyPropertyChanged(nameof(IsBinToBulk));
            }
        }

        #endregion

        #region CanBeRemovedFromRun

        /// <summary>
        /// An entry may leave its run when it has no gross weight, or when it is the top layer
        /// while awaiting shipment, and in either case only if it is not bin-to-bulk and has no
        /// ToInventoryProcessID. For example, gross 42000, AwaitingShipment, top layer, not
        /// bin-to-bulk and no next process gives true, and the same entry not on top gives false.
        /// </summary>
        public bool CanBeRemovedFromRun =>
            (GrossWeightLbs == null || (BulkStatus == BulkStatus.AwaitingShipment && IsTopLayer)) && // The entry does not have a gross, and the most recent entry
            IsBinToBulk == false && // The entry is not a bin to bulk
            ToInventoryProcessID is null; // The entry has not been nexted

        #endregion

        #region CanUndoBinToBulk

        /// <summary>
        /// Undo needs all four conditions. A bin-to-bulk entry on top in AwaitingShipment with no
        /// next process gives true, and the same entry once OnShipment gives false. Because
        /// IsBinToBulk is required here and forbidden in CanBeRemovedFromRun, the two flags are
        /// never both true.
        /// </summary>
        public bool CanUndoBinToBulk =>
            IsBinToBulk && // This is a bin to bulk
            IsTopLayer && // The inventory is authority is EXACTLY above the inventory entry
            BulkStatus != BulkStatus.OnShipment && // The inventory has not been shipped
            ToInventoryProcessID is null; // The entry has not been nexted

        #endregion

        #endregion
    }
}
