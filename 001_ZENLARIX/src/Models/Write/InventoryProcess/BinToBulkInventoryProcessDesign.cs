using BriteLor.Properties;
using System;

namespace ZENLARIX.Models.Write.InventoryProcess
{
    /// <summary>
    /// This represents a single bulk inventory process design within Harvest Soft.
    /// </summary>
    public class BinToBulkInventoryProcessDesign : EditableModel
    {
        #region Fields

        /// <summary>
        /// Validation does not check this ID.
        /// </summary>
        private int id;
        private string description;
        /// <summary>
        /// Null means no default area has been chosen. Validation does not require one.
        /// </summary>
        private int? defaultAreaID;
        /// <summary>
        /// Null means the design has not been retired. Validation ignores this value.
        /// </summary>
        private DateTimeOffset? retiredDTS;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The unique ID of the process design
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                if (id == value)
                {
                    return;
                }

                id = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// The description for the process design.
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                if (string.Equals(description, value))
                {
                    return;
                }

                description = value;
                NotifyPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// The default area where bulk is placed.
        /// </summary>
        public int? DefaultAreaID
        {
            get
            {
                return defaultAreaID;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal, so clearing an already empty value
                // raises no notice. A null and a value are always treated as unequal.
                if (Nullable.Equals(defaultAreaID, value))
                {
                    return;
                }

                defaultAreaID = value;
                NotifyPropertyChanged(nameof(DefaultAreaID));
            }
        }

        /// <summary>
        /// The date it was retired
        /// </summary>
        public DateTimeOffset? RetiredDTS
        {
            get
            {
                return retiredDTS;
            }
            set
            {
                // DateTimeOffset equality compares the instant and ignores the offset. Setting the
                // same moment with a different offset raises no notice and keeps the old offset.
                if (Nullable.Equals(retiredDTS, value))
                {
                    return;
                }

                retiredDTS = value;
                NotifyPropertyChanged(nameof(RetiredDTS));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Performs custom model validation
        /// </summary>
        /// <returns>A new ValidationError instance or null upon success</returns>
        protected override ValidationError ValidateModelInternal()
        {
            // The message starts empty, and an empty message later means that no error was found.
            string errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(Description))
            {
                // The field name is inserted into the shared format. With a format such as "{0} is
                // required." and a Description name of "Description", the result reads
                // "Description is required."
                errorMessage = string.Format(
                    Strings.ErrorMissingRequiredInputFormat,
                    Strings.Description);
            }

            // This tests the message rather than the field, so more required-field checks can be
            // added above. If more checks set errorMessage, only the last message set would be
            // shown.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                return new ValidationError(errorMessage);
            }

            // Null tells the validation framework that the model is valid.
            return null;
        }

        #endregion Methods
    }
}
