/*
 * Change-notifying record of extra details for a bulk inventory entry, as held by
 * BulkInventory.BulkInventoryInformation, with an ID, crop year, previous inventory ID, trailer
 * option, loading end time and notes. Each setter skips equal values and otherwise calls
 * NotifyPropertyChanged from AuditableModel, and no property here is derived from another.
 */
using System;

namespace ZENLARIX.Models.Read.Bulk
{
    public class BulkInventoryInformation : ZENLARIX.Models.AuditableModel
    {
        #region Propeties

        private int iD;
        public int ID
        {
            get => iD;
            set
            {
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

        private int? previousInventoryID;
        /// <summary>
        /// Nullable, so null stays distinct from 0; nothing here checks that the ID refers to an
        /// existing inventory.
        /// </summary>
        public int? PreviousInventoryID
        {
            get => previousInventoryID;
            set
            {
                if (Nullable.Equals(previousInventoryID, value))
                    return;
                previousInventoryID = value;
                NotifyPropertyChanged(nameof(PreviousInventoryID));
            }
        }

        private TrailerOptionType? trailer;
        /// <summary>
        /// Nullable enum, so null means no TrailerOptionType was assigned, and Nullable.Equals
        /// treats null against any member as a change.
        /// </summary>
        public TrailerOptionType? Trailer
        {
            get => trailer;
            set
            {
                if (Nullable.Equals(trailer, value))
                    return;
                trailer = value;
                NotifyPropertyChanged(nameof(Trailer));
            }
        }

        private DateTimeOffset? loadingEndDTS;
        public DateTimeOffset? LoadingEndDTS
        {
            get => loadingEndDTS;
            set
            {
                if (Nullable.Equals(loadingEndDTS, value))
                    return;
                loadingEndDTS = value;
                NotifyPropertyChanged(nameof(LoadingEndDTS));
            }
        }

        private string notes;
        /// <summary>
        /// Compared ordinally, so a case-only edit raises a notification, and null and an empty
        /// string count as different values.
        /// </summary>
        public string Notes
        {
            get => notes;
            set
            {
                if (string.Equals(notes, value, StringComparison.Ordinal))
                    return;
                notes = value;
                NotifyPropertyChanged(nameof(Notes));
            }
        }

        #endregion
    }
}
