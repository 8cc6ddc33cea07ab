namespace ZENLARIX.Models.Write.Plants
{
    using BriteLor.Utilities;

    /// <summary>
    /// Class for a plant downtime reason.
    /// </summary>
    public class PlantDowntimeReason : EditableModel
    {        
        #pragma warning disable 1591
        /// <summary>
        /// The reason's ID is the value a PlantDowntime stores in DowntimeReasonID, where zero
        /// means no reason.
        /// </summary>
        private int id;
        private string description;
        /// <summary>
        /// This flag is only stored here. Nothing in these models makes DowntimeReasonDetails
        /// required when it is set.
        /// </summary>
        private bool requiresAdditionalDetails;
        #pragma warning restore 1591

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }

            set
            {
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.NotifyPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                if (string.Equals(this.description, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.description = value;
                this.NotifyPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Gets or sets the RequiresAdditionalDetails.
        /// </summary>
        public bool RequiresAdditionalDetails
        {
            get
            {
                return this.requiresAdditionalDetails;
            }

            set
            {
                if (this.requiresAdditionalDetails == value)
                {
                    return;
                }

                this.requiresAdditionalDetails = value;
                this.NotifyPropertyChanged(nameof(RequiresAdditionalDetails));
            }
        }

        /// <summary>
        /// Checks to ensure the model if valid.
        /// </summary>
        /// <returns>A validation error, if there is one</returns>
        protected override ValidationError ValidateModelInternal()
        {
            // Null and empty both fail, but a description made only of spaces passes.
            if (string.IsNullOrEmpty(this.Description))
            {
                return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
            }

            return base.ValidateModelInternal();
        }
    }
}
