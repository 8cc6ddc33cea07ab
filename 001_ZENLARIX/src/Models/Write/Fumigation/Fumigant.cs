namespace ZENLARIX.Models.Write.Fumigation
{
    using System;

    using BriteLor.Properties;

    /// <summary>
    /// Describes a specific fumigant used in fumigation batches.
    /// </summary>
    public class Fumigant : EditableModel
    {
        private int _id;
        private string _description;
        private DosageAmountUnit _dosageAmountUnit;
        private DosageRateUnit _dosageRateUnit;
        /// <summary>
        /// Null means new batches get no prefilled dosage.
        /// </summary>
        private decimal? _defaultDosage;
        private int _daysUntilExpiration;

        /// <summary>
        /// Gets or sets the fumigant ID.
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
        /// Gets or sets the fumigant description.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                // Ordinal comparison is case sensitive, so changing only the case of the
                // description counts as a change.
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the dosage amount unit.
        /// </summary>
        public DosageAmountUnit DosageAmountUnit
        {
            get
            {
                return _dosageAmountUnit;
            }

            set
            {
                if (_dosageAmountUnit == value)
                {
                    return;
                }

                _dosageAmountUnit = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the dosage rate unit.
        /// </summary>
        public DosageRateUnit DosageRateUnit
        {
            get
            {
                return _dosageRateUnit;
            }

            set
            {
                if (_dosageRateUnit == value)
                {
                    return;
                }

                _dosageRateUnit = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the default dosage (to use for new batches).
        /// </summary>
        public decimal? DefaultDosage
        {
            get
            {
                return _defaultDosage;
            }

            set
            {
                if (_defaultDosage == value)
                {
                    return;
                }

                _defaultDosage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the days until expiration.
        /// </summary>
        public int DaysUntilExpiration
        {
            get
            {
                return _daysUntilExpiration;
            }

            set
            {
                if (_daysUntilExpiration == value)
                {
                    return;
                }

                _daysUntilExpiration = value;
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
            // Only null or empty fails; a description made of spaces passes.
            if (string.IsNullOrEmpty(Description))
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            // None marks an unset unit, and both units must be set before the fumigant can be
            // saved.
            if (DosageAmountUnit == DosageAmountUnit.None || DosageRateUnit == DosageRateUnit.None)
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            // Expiry must be at least one day; zero or a negative number is rejected.
            if (DaysUntilExpiration <= 0)
            {
                return new ValidationError(Strings.InvalidDaysUntilExpiration);
            }

            return base.ValidateModelInternal();
        }
    }
}
