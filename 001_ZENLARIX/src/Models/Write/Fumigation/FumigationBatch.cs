namespace ZENLARIX.Models.Write.Fumigation
{
    using System;
    using System.Collections.Generic;

    using BriteLor.Properties;

    /// <summary>
    /// A batch of product that has had fumigant added.
    /// </summary>
    public class FumigationBatch : EditableModel
    {
        private int _id;
        private int _cropYear;
        private int _fumigantID;
        private decimal _dosage;
        private int _areaID;
        private int _areaRowID;
        private int _areaColumnID;
        private DateTimeOffset _startDTS;
        private DateTimeOffset _expirationDTS;
        /// <summary>
        /// Left null until assigned; code reading it must allow for null.
        /// </summary>
        private List<FumigationBatchAssignment> _fumigationBatchAssignments;

        /// <summary>
        /// Gets or sets the ID (0 if this is a new model).
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }

            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the crop year.
        /// </summary>
        public int CropYear
        {
            get
            {
                return _cropYear;
            }

            set
            {
                if (_cropYear == value)
                {
                    return;
                }

                _cropYear = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the ID for the fumigant used.
        /// </summary>
        public int FumigantID
        {
            get
            {
                return _fumigantID;
            }

            set
            {
                if (_fumigantID == value)
                {
                    return;
                }

                _fumigantID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the dosage of fumigant used.
        /// </summary>
        public decimal Dosage
        {
            get
            {
                return _dosage;
            }

            set
            {
                if (decimal.Equals(_dosage, value))
                {
                    return;
                }

                _dosage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the area ID for the fumigant batch.
        /// </summary>
        public int AreaID
        {
            get
            {
                return _areaID;
            }

            set
            {
                if (_areaID == value)
                {
                    return;
                }

                _areaID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the area row ID for the fumigant batch.
        /// </summary>
        public int AreaRowID
        {
            get
            {
                return _areaRowID;
            }

            set
            {
                if (_areaRowID == value)
                {
                    return;
                }

                _areaRowID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the area column ID for the fumigant batch.
        /// </summary>
        public int AreaColumnID
        {
            get
            {
                return _areaColumnID;
            }

            set
            {
                if (_areaColumnID == value)
                {
                    return;
                }

                _areaColumnID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the start date/time for the batch.
        /// </summary>
        public DateTimeOffset StartDTS
        {
            get
            {
                return _startDTS;
            }

            set
            {
                // DateTimeOffset.Equals compares the instant, so the same time given with a
                // different offset counts as no change.
                if (DateTimeOffset.Equals(_startDTS, value))
                {
                    return;
                }

                _startDTS = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the expiration date/time.
        /// </summary>
        public DateTimeOffset ExpirationDTS
        {
            get
            {
                return _expirationDTS;
            }

            set
            {
                if (DateTimeOffset.Equals(_expirationDTS, value))
                {
                    return;
                }

                _expirationDTS = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the variety assignments.
        /// </summary>
        public List<FumigationBatchAssignment> FumigationBatchAssignments
        {
            get
            {
                return _fumigationBatchAssignments;
            }

            set
            {
                // Object.Equals compares the list by reference, so changing its contents in place
                // raises no notification; only assigning a new list does.
                if (Equals(_fumigationBatchAssignments, value))
                {
                    return;
                }

                _fumigationBatchAssignments = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Validates the model for editable storage.
        /// </summary>
        /// <returns>
        /// A <see cref="ValidationError"/> instance containing the validation error information (or <c>null</c>).
        /// </returns>
        protected override ValidationError ValidateModelInternal()
        {
            // Only the column is checked for the stockpile location, so area and row IDs of 0
            // still pass.
            if (AreaColumnID == 0)
            {
                return new ValidationError(Strings.ErrorMissingRequiredStockpileLocation);
            }

            if (FumigantID == 0)
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            // Zero or a negative dosage is rejected and reported with the invalid weight message.
            if (Dosage <= 0)
            {
                return new ValidationError(Strings.ErrorInvalidWeight);
            }

            return base.ValidateModelInternal();
        }
    }
}
