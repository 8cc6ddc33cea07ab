using BriteLor.Properties;
using System;

namespace ZENLARIX.Models.Write.Hash
{
    /// <summary>
    /// Weighed hash entry for a run. Weights are plain decimals, so unset values default to zero
    /// rather than null.
    /// </summary>
    public class HashEntry : EditableModel
    {
        #region Instance Variables

        private int _ID;
        private int? _InventoryID;
        private int _RunID;
        private int _PlantOutputID;
        private decimal _GrossWeightLbs;
        private decimal _TareWeightLbs;
        private decimal _NetWeightLbs;
        private DateTimeOffset _EntryDTS;
        private int _CropYear;

        #endregion Instance Variables

        #region Instance Methods

        /// <summary>
        /// Validate if the current weight values are valid
        /// </summary>
        /// <returns>Validation error if net weight is zero or less, null if valid weight</returns>
        protected override ValidationError ValidateModelInternal()
        {
            // Only the stored NetWeightLbs is checked; it is not compared against gross minus tare
            // here. Zero fails, so an entry whose net weight was never assigned is rejected.
            if (this.NetWeightLbs <= decimal.Zero)
                return new ValidationError(Strings.ErrorInvalidWeight);

            return base.ValidateModelInternal();
        }


        #region Property Accessors (internal)

        /// <summary>
        /// Get/set instance variable for Id
        /// </summary>
        public int ID
        {
            get => _ID;
            set
            {
                if (_ID == value) return;
                _ID = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// Get/set instance variable for inventory id
        /// </summary>
        public int? InventoryID
        {
            get => _InventoryID;
            set
            {
                // Nullable equality treats two nulls as equal, so an entry without an inventory
                // stays quiet when cleared again.
                if (Nullable<int>.Equals(_InventoryID, value)) return;
                _InventoryID = value;
                NotifyPropertyChanged(nameof(InventoryID));
            }
        }

        /// <summary>
        /// Get/set instance variable for run id
        /// </summary>
        public int RunID
        {
            get => _RunID;
            set
            {
                if (_RunID == value) return;
                _RunID = value;
                NotifyPropertyChanged(nameof(RunID));
            }
        }


        /// <summary>
        /// Get/set instance variable for plant output id
        /// </summary>
        public int PlantOutputID
        {
            get => _PlantOutputID;
            set
            {
                if (_PlantOutputID == value) return;
                _PlantOutputID = value;
                NotifyPropertyChanged(nameof(PlantOutputID));
            }
        }



        /// <summary>
        /// Get/set instance variable for gross weight lbs
        /// </summary>
        public decimal GrossWeightLbs
        {
            get => _GrossWeightLbs;
            set
            {
                // Decimal equality ignores trailing zeros, so 100.0 and 100.00 count as the same
                // weight and raise no notification.
                if (decimal.Equals(_GrossWeightLbs, value)) return;
                _GrossWeightLbs = value;
                NotifyPropertyChanged(nameof(GrossWeightLbs));
            }
        }

        /// <summary>
        /// Get/set instance variable for tare weight lbs
        /// </summary>
        public decimal TareWeightLbs
        {
            get => _TareWeightLbs;
            set
            {
                if (decimal.Equals(_TareWeightLbs, value)) return;
                _TareWeightLbs = value;
                NotifyPropertyChanged(nameof(TareWeightLbs));
            }
        }


        /// <summary>
        /// Get/set instance variable for net weight lbs
        /// </summary>
        public decimal NetWeightLbs
        {
            get => _NetWeightLbs;
            set
            {
                if (decimal.Equals(_NetWeightLbs, value)) return;
                _NetWeightLbs = value;
                NotifyPropertyChanged(nameof(NetWeightLbs));
            }
        }


        /// <summary>
        /// Get/set instance variable for entry date and time
        /// </summary>
        public DateTimeOffset EntryDTS
        {
            get => _EntryDTS;
            set
            {
                // DateTimeOffset equality compares the instant, so the same moment given with a
                // different offset raises no notification.
                if (DateTimeOffset.Equals(_EntryDTS, value)) return;
                _EntryDTS = value;
                NotifyPropertyChanged(nameof(EntryDTS));
            }
        }

        /// <summary>
        /// Get/set instance variable for crop year
        /// </summary>
        public int CropYear
        {
            get => _CropYear;
            set
            {
                if (_CropYear == value) return;
                _CropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }
        #endregion Property Accessors (internal)

        #endregion Instance Methods
    }
}
