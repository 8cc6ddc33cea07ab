namespace ZENLARIX.Models.Write.Growers
{
    using BriteLor.Properties;

    /// <summary>
    /// Contains information about a given planting.
    /// </summary>
    public class PlantingInformation : EditableModel
    {
        private int _id;
        /// <summary>
        /// One PlantingInformation record is kept for each planting and crop year, linked through
        /// PlantingID.
        /// </summary>
        private int _cropYear;
        private int _plantingID;
        /// <summary>
        /// Acres, spacing and count are nullable, so an unknown value stays null instead of
        /// defaulting to 0.
        /// </summary>
        private decimal? _totalAcres;
        private decimal? _cropSpacing;
        private decimal? _countPerAcre;
        /// <summary>
        /// The maturity flag is stored separately and is not derived from the planting date.
        /// </summary>
        private bool _isMature;

        /// <summary>
        /// Gets or sets the ID.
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
        /// Gets or sets the planting ID.
        /// </summary>
        public int PlantingID
        {
            get
            {
                return _plantingID;
            }

            set
            {
                if (_plantingID == value)
                {
                    return;
                }

                _plantingID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the total number of acres in production.
        /// </summary>
        public decimal? TotalAcres
        {
            get
            {
                return _totalAcres;
            }

            set
            {
                // Lifted decimal comparison: null equals null, and a null set over a value counts
                // as a change.
                if (_totalAcres == value)
                {
                    return;
                }

                _totalAcres = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the crop spacing (i.e. how far the rows are spaced).
        /// </summary>
        public decimal? CropSpacing
        {
            get
            {
                return _cropSpacing;
            }

            set
            {
                if (_cropSpacing == value)
                {
                    return;
                }

                _cropSpacing = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the count per acre.
        /// </summary>
        public decimal? CountPerAcre
        {
            get
            {
                return _countPerAcre;
            }

            set
            {
                if (_countPerAcre == value)
                {
                    return;
                }

                _countPerAcre = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this crop is mature.
        /// </summary>
        public bool IsMature
        {
            get
            {
                return _isMature;
            }

            set
            {
                if (_isMature == value)
                {
                    return;
                }

                _isMature = value;
                NotifyPropertyChanged();
            }
        }
    }
}
