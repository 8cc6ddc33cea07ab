/*
 * Extends Inventory with manual-entry details and tightens inventory validation. The added details
 * are crop year, manual and corrected flags, a display ID, and the current weight certificate's
 * ID, number and data. ValidateInventoryModelInternal first requires the key fields and all three
 * weights, then requires gross minus tare to be positive, and runs the base Inventory validation
 * only if both pass, so callers get at most one message at a time. Setters compare with == and
 * notify only on change.
 */
using System;
using BriteLor.Properties;
using System.Text.Json.Serialization;
using System.Text.Unicode;
using ZENLARIX.Models.Read.Inventories;

namespace ZENLARIX.Models.Write.Inventories
{
    /// <summary>
   /// Represents a manual inventory object and contains business logic for manual inventory entries
   /// Extends Inventory class to include Crop year 
    /// </summary>
    public class ManualInventory : Inventory
    {
        #region variables

        private int _CropYear;
        private Boolean _ManualEntry;
        private Boolean _MarkCorrected;
        private string _DisplayID;
        private int? _CurrentInventoryWeightCertID;
        private string _WeightCertNumber;

        #endregion variables

        #region instance variables

        /// <summary>
        /// Kept in its own field next to the scalar certificate ID and number. Nothing here keeps
        /// them in step, so setting one does not update the others.
        /// </summary>
        private InventoryWeightCertData _InventoryWeightCertData;

        #endregion instance variables

        #region accessors
        /// <summary>
        /// set and get crop year
        /// </summary>
        public int CropYear
        {
            get
            {
                return _CropYear;
            }

            set
            {
                if (_CropYear == value) return;
                _CropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }
        /// <summary>
        /// set and get manual entry instance variable
        /// </summary>
        public bool ManualEntry
        {
            get
            {
                return _ManualEntry;
            }

            set
            {
                if (_ManualEntry == value) return;
                _ManualEntry = value;
                NotifyPropertyChanged(nameof(ManualEntry));
            }
        }
        /// <summary>
        /// set and get mark corrected instance variable
        /// </summary>
        public bool MarkCorrected
        {
            get
            {
                return _MarkCorrected;
            }

            set
            {
                if (_MarkCorrected == value) return;
                _MarkCorrected = value;
                NotifyPropertyChanged(nameof(MarkCorrected));
            }
        }
        /// <summary>
        /// set and get display ID shown on UI
        /// </summary>
        public string DisplayID
        {
            get
            {
                return _DisplayID;
            }

            set
            {
                // For strings, == compares content, so assigning an equal string from another
                // source raises no notification.
                if (_DisplayID == value) return;
                _DisplayID = value;
                NotifyPropertyChanged(nameof(DisplayID));
            }
        }
        /// <summary>
        /// set and get current inventory certificate id
        /// </summary>
        public int? CurrentInventoryWeightCertID
        {
            get
            {
                return _CurrentInventoryWeightCertID;
            }

            set
            {
                // Lifted == on int? treats two nulls as equal and treats null against any number
                // as different.
                if (_CurrentInventoryWeightCertID == value) return;
                _CurrentInventoryWeightCertID = value;
                NotifyPropertyChanged(nameof(CurrentInventoryWeightCertID));
            }
        }
        /// <summary>
        /// set and get weight certification number
        /// </summary>
        public string WeightCertNumber
        {
            get
            {
                return _WeightCertNumber;
            }

            set
            {
                if (_WeightCertNumber == value) return;
                _WeightCertNumber = value;
                NotifyPropertyChanged(nameof(WeightCertNumber));
            }
        }
        /// <summary>
        /// set and get certification data
        /// </summary>
        public InventoryWeightCertData InventoryWeightCertData
        {
            get
            {
                return _InventoryWeightCertData;
            }

            set
            {
                // For a class, == here is reference equality unless the type overloads the
                // operator.
                if (_InventoryWeightCertData == value) return;
                _InventoryWeightCertData = value;
                NotifyPropertyChanged(nameof(InventoryWeightCertData));
            }
        }
        #endregion accessors

        #region instance methods

        /// <summary>
        /// instance method to validate inventory model object
        /// </summary>
        /// <returns></returns>
        protected override ValidationError ValidateInventoryModelInternal()
        {
            #region validation of empty values

            // Each listed value must be non-null. A failure returns one generic missing-input
            // error that does not say which field is absent, and NetWeightLbs is required even
            // though the weight check below does not read it.
            if (!(this.PlantOutputID != null &&
                  this.FarmingTypeID != null
              && this.HandlerID != null
              && this.InventoryContainerTypeID != null
              && this.ProductTypeID != null
              && this.GrossWeightLbs != null
              && this.TareWeightLbs != null
              && this.NetWeightLbs != null))
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            #endregion

            #region validation of weights

            // Net weight is derived from gross minus tare rather than taken from NetWeightLbs.
            // Gross 1,200 and tare 200 give 1,000 and pass, while gross 500 and tare 500 give 0
            // and fail, whatever NetWeightLbs holds.
            var netWeight = this.GrossWeightLbs - this.TareWeightLbs;
            if (netWeight <= 0m)
            {
                return new ValidationError(Strings.ErrorNetWeightInvalid);
            }

            #endregion

            // Base checks run only after both local checks succeed, so a missing field or a bad
            // weight masks any base error.
            return base.ValidateInventoryModelInternal();
        }
        #endregion instance methods
    }
}
