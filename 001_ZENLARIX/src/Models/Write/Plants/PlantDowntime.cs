namespace ZENLARIX.Models.Write.Plants
{
    using BriteLor.Utilities;

    /// <summary>
    /// Represents a an instance when a plant was down (unable
    /// to receive inshell) for a specific reason.
    /// </summary>
    public class PlantDowntime : EditableModel
    {
        #pragma warning disable 1591
        /// <summary>
        /// Zero means no record has been saved yet; the setter raises a change only when the value
        /// differs, so assigning the same ID again is silent.
        /// </summary>
        private int id;
        private int cropYear;
        private int plantID;
        private bool isPrecleanerDown;
        private bool isPlantDown;
        private int downtimeReasonID;
        private System.DateTimeOffset startDTS;
        private System.DateTimeOffset? endDTS;
        private string downtimeReasonDetails;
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
                // Skipping equal values keeps bound views from refreshing, and any change tracking
                // from marking the model dirty, when nothing changed.
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.NotifyPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// Gets or sets the CropYear.
        /// </summary>
        public int CropYear
        {
            get
            {
                return this.cropYear;
            }

            set
            {
                if (this.cropYear == value)
                {
                    return;
                }

                this.cropYear = value;
                this.NotifyPropertyChanged(nameof(CropYear));
            }
        }

        /// <summary>
        /// Gets or sets the PlantID.
        /// </summary>
        public int PlantID
        {
            get
            {
                return this.plantID;
            }

            set
            {
                if (this.plantID == value)
                {
                    return;
                }

                this.plantID = value;
                this.NotifyPropertyChanged(nameof(PlantID));
            }
        }

        /// <summary>
        /// Gets or sets the IsPrecleanerDown.
        /// </summary>
        public bool IsPrecleanerDown
        {
            get
            {
                return this.isPrecleanerDown;
            }

            set
            {
                if (this.isPrecleanerDown == value)
                {
                    return;
                }

                this.isPrecleanerDown = value;
                this.NotifyPropertyChanged(nameof(IsPrecleanerDown));
            }
        }

        /// <summary>
        /// Gets or sets the IsPlantDown.
        /// </summary>
        public bool IsPlantDown
        {
            get
            {
                return this.isPlantDown;
            }

            set
            {
                if (this.isPlantDown == value)
                {
                    return;
                }

                this.isPlantDown = value;
                this.NotifyPropertyChanged(nameof(IsPlantDown));
            }
        }

        /// <summary>
        /// Gets or sets the DowntimeReasonID.
        /// </summary>
        public int DowntimeReasonID
        {
            get
            {
                return this.downtimeReasonID;
            }

            set
            {
                if (this.downtimeReasonID == value)
                {
                    return;
                }

                this.downtimeReasonID = value;
                this.NotifyPropertyChanged(nameof(DowntimeReasonID));
            }
        }

        /// <summary>
        /// Gets or sets the StartDTS.
        /// </summary>
        public System.DateTimeOffset StartDTS
        {
            get
            {
                return this.startDTS;
            }

            set
            {
                // DateTimeOffset.Equals compares the instant, not the offset, so the same moment
                // written in another time zone raises no change and keeps the old offset.
                if (System.DateTimeOffset.Equals(this.startDTS, value))
                {
                    return;
                }

                this.startDTS = value;
                this.NotifyPropertyChanged(nameof(StartDTS));
            }
        }

        /// <summary>
        /// Gets or sets the EndDTS.
        /// </summary>
        public System.DateTimeOffset? EndDTS
        {
            get
            {
                return this.endDTS;
            }

            set
            {
                // Nullable.Equals treats two nulls as equal and null versus a value as different,
                // so clearing an already open end time raises no change.
                if (System.Nullable.Equals(this.endDTS, value))
                {
                    return;
                }

                this.endDTS = value;
                this.NotifyPropertyChanged(nameof(EndDTS));
            }
        }

        /// <summary>
        /// Gets or sets the DowntimeReasonDetails.
        /// </summary>
        public string DowntimeReasonDetails
        {
            get
            {
                return this.downtimeReasonDetails;
            }

            set
            {
                // Ordinal comparison means a change in case alone, such as "belt" to "Belt", still
                // counts as a change and is reported.
                if (string.Equals(this.downtimeReasonDetails, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.downtimeReasonDetails = value;
                this.NotifyPropertyChanged(nameof(DowntimeReasonDetails));
            }
        }

        /// <summary>
        /// Checks to make sure the model is valid.
        /// </summary>
        /// <returns>A validation error, if there is one</returns>
        protected override ValidationError ValidateModelInternal()
        {
            // The checks run in a fixed order and only the first failure is returned, so a record
            // with several problems shows the date error first.
            // A null end time is an open downtime that is still going on and passes this check. An
            // end equal to the start is rejected, because a zero-length interval is not allowed.
            if (this.EndDTS != null && this.StartDTS >= this.EndDTS)
            {
                return new ValidationError(BriteLor.Properties.Strings.ErrorEndDateBeforeStartDate);
            }

            // Zero stands for no reason chosen, so a default-constructed model always fails here
            // until a reason is set.
            if (this.DowntimeReasonID == 0)
            {
                return new ValidationError(BriteLor.Properties.Strings.ErrorMissingReason);
            }

            if (this.PlantID == 0)
            {
                return new ValidationError(BriteLor.Properties.Strings.ErrorMissingPlant);
            }

            // Exactly one of plant or precleaner must be down. Both false fails, and both true
            // fails as well, so a single record cannot cover both.
            if (this.IsPlantDown == this.IsPrecleanerDown)
            {
                return new ValidationError(BriteLor.Properties.Strings.ErrorMissingPrecleanerOrPlant);
            }

            // The base validation runs only when every check above has passed.
            return base.ValidateModelInternal();
        }
    }
}
