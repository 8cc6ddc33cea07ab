namespace ZENLARIX.Models.Write.Growers
{
    using System;

    using BriteLor.Properties;

    /// <summary>
    /// An estimate for a grower planting.
    /// </summary>
    public class GrowerEstimate : EditableModel
    {
        private int _id;
        /// <summary>
        /// Estimates are kept per crop year, so the same grower, field and variety may hold one
        /// estimate for each year.
        /// </summary>
        private int _cropYear;
        private int _growerID;
        private int _fieldID;
        private int _varietyID;
        private int _productTypeID;
        /// <summary>
        /// Weight in pounds per acre; for example 2500 over 40 acres would give a planting total of
        /// 100000 lbs.
        /// </summary>
        private decimal _kernelWeightLbs;

        /// <summary>
        /// Gets or sets the model ID (0 if this is a new model).
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }

            set
            {
                // The ID stays 0 until the estimate has been saved; any other value marks an
                // existing record.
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
        /// Gets or sets the grower ID.
        /// </summary>
        public int GrowerID
        {
            get
            {
                return _growerID;
            }

            set
            {
                if (_growerID == value)
                {
                    return;
                }

                _growerID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the field ID.
        /// </summary>
        public int FieldID
        {
            get
            {
                return _fieldID;
            }

            set
            {
                if (_fieldID == value)
                {
                    return;
                }

                _fieldID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the variety ID.
        /// </summary>
        public int VarietyID
        {
            get
            {
                return _varietyID;
            }

            set
            {
                if (_varietyID == value)
                {
                    return;
                }

                _varietyID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the product type ID.
        /// </summary>
        public int ProductTypeID
        {
            get
            {
                return _productTypeID;
            }

            set
            {
                if (_productTypeID == value)
                {
                    return;
                }

                _productTypeID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the estimated kernel weight per acre.
        /// </summary>
        public decimal KernelWeightLbs
        {
            get
            {
                return _kernelWeightLbs;
            }

            set
            {
                // decimal.Equals compares by value, so 1.0 and 1.00 count as equal and setting one
                // over the other raises no change.
                if (decimal.Equals(_kernelWeightLbs, value))
                {
                    return;
                }

                _kernelWeightLbs = value;
                NotifyPropertyChanged();
            }
        }
    }
}
