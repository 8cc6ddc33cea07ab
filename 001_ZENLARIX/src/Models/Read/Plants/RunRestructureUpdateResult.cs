/*
 * Carries the outcome of a run restructure: the record's id, run id and crop year, plus six
 * sequences of integer ids. The sequences are named for replacement load and inventory weight
 * certs and for updated loads, inventory, bulk inventory and outbound shipping manifests. Each
 * setter stores the value and calls NotifyPropertyChanged only when it differs from the current
 * one.
 */
using System.Collections.Generic;

namespace ZENLARIX.Models.Read.Plants
{
    /// <summary>
    /// Derives from BaseModel rather than AuditableModel. The id sequences start as null, not
    /// empty, so readers must check for null before enumerating.
    /// </summary>
    public class RunRestructureUpdateResult : BaseModel
    {
        private int mID;
        public int ID
        {
            get => mID;
            set
            {
                if (mID == value) return;
                mID = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }

        private int mRunID;

        public int RunID
        {
            get => mRunID;
            set
            {
                if (mRunID == value) return;
                mRunID = value;
                NotifyPropertyChanged(nameof(RunID));
            }
        }

        private int mCropYear;
        public int CropYear
        {
            get => mCropYear;
            set
            {
                if (mCropYear == value) return;
                mCropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }

        /// <summary>
        /// The setter stores the reference it receives, and static Equals falls back to the
        /// instance's Equals. For arrays and List&lt;int&gt; that compares references, so a new
        /// list holding the same ids still notifies. Changing the stored list in place and
        /// assigning it again does not notify.
        /// </summary>
        private IEnumerable<int> mReplacementLoadWeightCertIDs;

        public IEnumerable<int> ReplacementLoadWeightCertIDs
        {
            get => mReplacementLoadWeightCertIDs;
            set
            {
                if (Equals(mReplacementLoadWeightCertIDs, value)) return;
                mReplacementLoadWeightCertIDs = value;
                NotifyPropertyChanged(nameof(ReplacementLoadWeightCertIDs));
            }
        }

        /// <summary>
        /// An IEnumerable&lt;int&gt; may be a deferred query. Storing it here does not run it, so
        /// each enumeration by a reader evaluates it again.
        /// </summary>
        private IEnumerable<int> mUpdatedLoadIDs;

        public IEnumerable<int> UpdatedLoadIDs
        {
            get => mUpdatedLoadIDs;
            set
            {
                if (Equals(mUpdatedLoadIDs, value)) return;
                mUpdatedLoadIDs = value;
                NotifyPropertyChanged(nameof(UpdatedLoadIDs));
            }
        }

        private IEnumerable<int> mUpdatedInventoryIDs;

        public IEnumerable<int> UpdatedInventoryIDs
        {
            get => mUpdatedInventoryIDs;
            set
            {
                if (Equals(mUpdatedInventoryIDs, value)) return;
                mUpdatedInventoryIDs = value;
                NotifyPropertyChanged(nameof(UpdatedInventoryIDs));
            }
        }

        private IEnumerable<int> mUpdatedBulkInventoryIDs;

        public IEnumerable<int> UpdatedBulkInventoryIDs
        {
            get => mUpdatedBulkInventoryIDs;
            set
            {
                if (Equals(mUpdatedBulkInventoryIDs, value)) return;
                mUpdatedBulkInventoryIDs = value;
                NotifyPropertyChanged(nameof(UpdatedBulkInventoryIDs));
            }
        }

        private IEnumerable<int> mReplacementInventoryWeightCertIDs;

        public IEnumerable<int> ReplacementInventoryWeightCertIDs
        {
            get => mReplacementInventoryWeightCertIDs;
            set
            {
                if (Equals(mReplacementInventoryWeightCertIDs, value)) return;
                mReplacementInventoryWeightCertIDs = value;
                NotifyPropertyChanged(nameof(ReplacementInventoryWeightCertIDs));
            }
        }

        /// <summary>
        /// This is the last of the six id sequences. Like the others it accepts null, and it
        /// notifies when going from null to a sequence or back.
        /// </summary>
        private IEnumerable<int> mUpdatedOutboundShippingManifestIDs;
        public IEnumerable<int> UpdatedOutboundShippingManifestIDs
        {
            get => mUpdatedOutboundShippingManifestIDs;
            set
            {
                if (Equals(mUpdatedOutboundShippingManifestIDs, value)) return;
                mUpdatedOutboundShippingManifestIDs = value;
                NotifyPropertyChanged(nameof(UpdatedOutboundShippingManifestIDs));
            }
        }
    }
}
