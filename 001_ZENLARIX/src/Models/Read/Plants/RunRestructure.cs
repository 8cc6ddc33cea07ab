/*
 * Holds one record of a run restructure as plain properties: crop year and run id, a grower, field
 * and variety each given by an id, an information id and a name or description before the change,
 * the same set after it, a free-text description, and a user's id and full name. Every setter
 * compares the new value with its backing field and, only when they differ, stores it and calls
 * NotifyPropertyChanged with the property's own name. No property reads or sets another, so no
 * call order is required and the caller must keep ids and their names in agreement.
 */
using System;

namespace ZENLARIX.Models.Read.Plants
{
    /// <summary>
    /// NotifyPropertyChanged is not defined in this class, so it comes from AuditableModel or a
    /// class above it. There is no constructor here, so every int starts at 0 and every string at
    /// null until it is assigned.
    /// </summary>
    public class RunRestructure : AuditableModel
    {
        private int mID;
        public int ID
        {
            get => mID;
            set
            {
                // The early return keeps repeated assignments quiet. On a new instance, setting ID
                // to 0 matches the default and raises nothing, while setting 5 and then 5 again
                // notifies only once.
                if (mID == value) return;
                mID = value;
                NotifyPropertyChanged(nameof(ID));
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

        /// <summary>
        /// The Original* group that starts here is matched one for one by the Updated* group
        /// further down. Both halves are separate fields, so assigning one never touches the other.
        /// </summary>
        private int mOriginalGrowerID;
        public int OriginalGrowerID
        {
            get => mOriginalGrowerID;
            set
            {
                if (mOriginalGrowerID == value) return;
                mOriginalGrowerID = value;
                NotifyPropertyChanged(nameof(OriginalGrowerID));
            }
        }

        private int mOriginalGrowerInformationID;
        public int OriginalGrowerInformationID
        {
            get => mOriginalGrowerInformationID;
            set
            {
                if (mOriginalGrowerInformationID == value) return;
                mOriginalGrowerInformationID = value;
                NotifyPropertyChanged(nameof(OriginalGrowerInformationID));
            }
        }

        private string mOriginalGrowerName;
        public string OriginalGrowerName
        {
            get => mOriginalGrowerName;
            set
            {
                // Ordinal comparison is an exact, case-sensitive match on the characters. Changing
                // "Abc" to "abc" counts as a change and notifies, and so does going from null to
                // an empty string. Assigning null over null does not notify.
                if (string.Equals(mOriginalGrowerName, value, StringComparison.Ordinal)) return;
                mOriginalGrowerName = value;
                NotifyPropertyChanged(nameof(OriginalGrowerName));
            }
        }

        private int mOriginalFieldID;
        public int OriginalFieldID
        {
            get => mOriginalFieldID;
            set
            {
                if (mOriginalFieldID == value) return;
                mOriginalFieldID = value;
                NotifyPropertyChanged(nameof(OriginalFieldID));
            }
        }

        private int mOriginalFieldInformationID;
        public int OriginalFieldInformationID
        {
            get => mOriginalFieldInformationID;
            set
            {
                if (mOriginalFieldInformationID == value) return;
                mOriginalFieldInformationID = value;
                NotifyPropertyChanged(nameof(OriginalFieldInformationID));
            }
        }

        /// <summary>
        /// The field name is not derived from OriginalFieldID, so setting the id leaves this string
        /// as it was.
        /// </summary>
        private string mOriginalFieldName;
        public string OriginalFieldName
        {
            get => mOriginalFieldName;
            set
            {
                if (string.Equals(mOriginalFieldName, value, StringComparison.Ordinal)) return;
                mOriginalFieldName = value;
                NotifyPropertyChanged(nameof(OriginalFieldName));
            }
        }

        private int mOriginalStaticVarietyID;
        public int OriginalStaticVarietyID
        {
            get => mOriginalStaticVarietyID;
            set
            {
                if (mOriginalStaticVarietyID == value) return;
                mOriginalStaticVarietyID = value;
                NotifyPropertyChanged(nameof(OriginalStaticVarietyID));
            }
        }

        /// <summary>
        /// The variety pair uses a description rather than a name, and its string setter follows
        /// the same ordinal rule as the names above.
        /// </summary>
        private string mOriginalStaticVarietyDescription;

        public string OriginalStaticVarietyDescription
        {
            get => mOriginalStaticVarietyDescription;
            set
            {
                if (string.Equals(mOriginalStaticVarietyDescription, value, StringComparison.Ordinal)) return;
                mOriginalStaticVarietyDescription = value;
                NotifyPropertyChanged(nameof(OriginalStaticVarietyDescription));
            }
        }

        /// <summary>
        /// From here the Updated* properties repeat the Original* shape. A caller that sets
        /// UpdatedGrowerID without UpdatedGrowerName leaves the previous name in place, because no
        /// setter clears or looks up another field.
        /// </summary>
        private int mUpdatedGrowerID;
        public int UpdatedGrowerID
        {
            get => mUpdatedGrowerID;
            set
            {
                if (mUpdatedGrowerID == value) return;
                mUpdatedGrowerID = value;
                NotifyPropertyChanged(nameof(UpdatedGrowerID));
            }
        }

        private int mUpdatedGrowerInformationID;
        public int UpdatedGrowerInformationID
        {
            get => mUpdatedGrowerInformationID;
            set
            {
                if (mUpdatedGrowerInformationID == value) return;
                mUpdatedGrowerInformationID = value;
                NotifyPropertyChanged(nameof(UpdatedGrowerInformationID));
            }
        }

        private string mUpdatedGrowerName;
        public string UpdatedGrowerName
        {
            get => mUpdatedGrowerName;
            set
            {
                if (string.Equals(mUpdatedGrowerName, value, StringComparison.Ordinal)) return;
                mUpdatedGrowerName = value;
                NotifyPropertyChanged(nameof(UpdatedGrowerName));
            }
        }

        private int mUpdatedFieldID;
        public int UpdatedFieldID
        {
            get => mUpdatedFieldID;
            set
            {
                if (mUpdatedFieldID == value) return;
                mUpdatedFieldID = value;
                NotifyPropertyChanged(nameof(UpdatedFieldID));
            }
        }

        private int mUpdatedFieldInformationID;
        public int UpdatedFieldInformationID
        {
            get => mUpdatedFieldInformationID;
            set
            {
                if (mUpdatedFieldInformationID == value) return;
                mUpdatedFieldInformationID = value;
                NotifyPropertyChanged(nameof(UpdatedFieldInformationID));
            }
        }

        private string mUpdatedFieldName;
        public string UpdatedFieldName
        {
            get => mUpdatedFieldName;
            set
            {
                if (string.Equals(mUpdatedFieldName, value, StringComparison.Ordinal)) return;
                mUpdatedFieldName = value;
                NotifyPropertyChanged(nameof(UpdatedFieldName));
            }
        }

        /// <summary>
        /// Nothing compares the Original* and Updated* halves. Identical values on both sides are
        /// accepted and notify like any other change.
        /// </summary>
        private int mUpdatedStaticVarietyID;
        public int UpdatedStaticVarietyID
        {
            get => mUpdatedStaticVarietyID;
            set
            {
                if (mUpdatedStaticVarietyID == value) return;
                mUpdatedStaticVarietyID = value;
                NotifyPropertyChanged(nameof(UpdatedStaticVarietyID));
            }
        }
        private string mUpdatedStaticVarietyDescription;

        public string UpdatedStaticVarietyDescription
        {
            get => mUpdatedStaticVarietyDescription;
            set
            {
                if (string.Equals(mUpdatedStaticVarietyDescription, value, StringComparison.Ordinal)) return;
                mUpdatedStaticVarietyDescription = value;
                NotifyPropertyChanged(nameof(UpdatedStaticVarietyDescription));
            }
        }

        /// <summary>
        /// RestructureDescription has no length or content check, so whatever string is assigned,
        /// including null, is stored as given.
        /// </summary>
        private string mRestructureDescription;
        public string RestructureDescription
        {
            get => mRestructureDescription;
            set
            {
                if (string.Equals(mRestructureDescription, value, StringComparison.Ordinal)) return;
                mRestructureDescription = value;
                NotifyPropertyChanged(nameof(RestructureDescription));
            }
        }

        /// <summary>
        /// The user id and full name form another unlinked pair. Each has its own setter and
        /// notification, so updating one leaves the other stale unless both are assigned.
        /// </summary>
        private int mZENLARIXUserID;
        public int ZENLARIXUserID
        {
            get => mZENLARIXUserID;
            set
            {
                if (mZENLARIXUserID == value) return;
                mZENLARIXUserID = value;
                NotifyPropertyChanged(nameof(ZENLARIXUserID));
            }
        }

        private string mZENLARIXUserFullName;
        public string ZENLARIXUserFullName
        {
            get => mZENLARIXUserFullName;
            set
            {
                if (string.Equals(mZENLARIXUserFullName, value, StringComparison.Ordinal)) return;
                mZENLARIXUserFullName = value;
                NotifyPropertyChanged(nameof(ZENLARIXUserFullName));
            }
        }
    }
}
