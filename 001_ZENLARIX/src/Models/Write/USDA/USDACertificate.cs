/*
 * Holds a USDA inspection certificate as an editable model: identifying keys, crop year,
 * inspection date, kernel and defect counts, a chipped-scratched percentage, a run-validated flag
 * and a list of inventory lines. Setters notify only on a real change. Validation runs three
 * stages in a fixed order: required fields, then base editable-model validation, then, for inshell
 * product only, a check that the rounded sum of inventory meat weights equals edible plus inedible
 * kernels. The first failing stage returns its error; a null result means the certificate passed.
 */
namespace ZENLARIX.Models.Write.USDA
{
    using ZENLARIX.Models.Write.Inventories;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class USDACertificate : EditableModel
    {
        /// <summary>
        /// ID and CropYear are not part of validation; a zero ID passes.
        /// </summary>
        private int _id;
        private int _cropYear;
        private string _certificateNumber;
        /// <summary>
        /// Inspection date and county are nullable and optional; validation never looks at them.
        /// </summary>
        private DateTimeOffset? _dateOfInspection;
        private int? _countyId;
        private int _growerId;
        private int _fieldId;
        private int _varietyId;
        private int _handlerId;
        private int _productTypeId;
        private int _farmingTypeId;

        /// <summary>
        /// EdibleKernels must be non-zero, while InedibleKernels and the three defect counts may be
        /// zero. Only edible and inedible kernels feed the inshell weight check.
        /// </summary>
        private int _edibleKernels;
        private int _inedibleKernels;
        private int _foreignMaterial;
        private int _excessiveMoisture;
        private int _other;
        private decimal? _chippedScratchedPercentValue;
        private bool _isRunValidated;

        /// <summary>
        /// Inventories must be non-null when validating, since Count is read without a null check;
        /// an empty list fails as missing input.
        /// </summary>
        private List<USDAInventory> _inventories;

        public int ID
        {
            get => _id;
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

        public int CropYear
        {
            get => _cropYear;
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

        public string CertificateNumber
        {
            get => _certificateNumber;
            set
            {
                if (string.Equals(_certificateNumber, value))
                {
                    return;
                }
                _certificateNumber = value;
                NotifyPropertyChanged();
            }
        }

        public DateTimeOffset? DateOfInspection
        {
            get => _dateOfInspection;
            set
            {
                if (Nullable.Equals(_dateOfInspection, value))
                {
                    return;
                }
                _dateOfInspection = value;
                NotifyPropertyChanged();
            }
        }

        public int? CountyID
        {
            get => _countyId;
            set
            {
                if (Nullable.Equals(_countyId, value))
                {
                    return;
                }
                _countyId = value;
                NotifyPropertyChanged();
            }
        }

        public int GrowerID
        {
            get => _growerId;
            set
            {
                if (_growerId == value)
                {
                    return;
                }
                _growerId = value;
                NotifyPropertyChanged();
            }
        }

        public int FieldID
        {
            get => _fieldId;
            set
            {
                if (_fieldId == value)
                {
                    return;
                }
                _fieldId = value;
                NotifyPropertyChanged();
            }
        }

        public int VarietyID
        {
            get => _varietyId;
            set
            {
                if (_varietyId == value)
                {
                    return;
                }
                _varietyId = value;
                NotifyPropertyChanged();
            }
        }

        public int HandlerID
        {
            get => _handlerId;
            set
            {
                if (_handlerId == value)
                {
                    return;
                }
                _handlerId = value;
                NotifyPropertyChanged();
            }
        }

        public int ProductTypeID
        {
            get => _productTypeId;
            set
            {
                if (_productTypeId == value)
                {
                    return;
                }
                _productTypeId = value;
                NotifyPropertyChanged();
            }
        }

        public int FarmingTypeID
        {
            get => _farmingTypeId;
            set
            {
                if (_farmingTypeId == value)
                {
                    return;
                }
                _farmingTypeId = value;
                NotifyPropertyChanged();
            }
        }

        public int EdibleKernels
        {
            get => _edibleKernels;
            set
            {
                if (_edibleKernels == value)
                {
                    return;
                }
                _edibleKernels = value;
                NotifyPropertyChanged();
            }
        }

        public int InedibleKernels
        {
            get => _inedibleKernels;
            set
            {
                if (_inedibleKernels == value)
                {
                    return;
                }
                _inedibleKernels = value;
                NotifyPropertyChanged();
            }
        }

        public int ForeignMaterial
        {
            get => _foreignMaterial;
            set
            {
                if (_foreignMaterial == value)
                {
                    return;
                }
                _foreignMaterial = value;
                NotifyPropertyChanged();
            }
        }

        public int ExcessiveMoisture
        {
            get => _excessiveMoisture;
            set
            {
                if (_excessiveMoisture == value)
                {
                    return;
                }
                _excessiveMoisture = value;
                NotifyPropertyChanged();
            }
        }

        public int Other
        {
            get => _other;
            set
            {
                if (_other == value)
                {
                    return;
                }
                _other = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the raw Chipped-Scratched percent value.
        /// </summary>
        public decimal? ChippedScratchedPercentValue
        {
            get => _chippedScratchedPercentValue;
            set
            {
                if (Nullable.Equals(_chippedScratchedPercentValue, value))
                {
                    return;
                }
                _chippedScratchedPercentValue = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsRunValidated
        {
            get => _isRunValidated;
            set
            {
                if (_isRunValidated == value)
                {
                    return;
                }
                _isRunValidated = value;
                NotifyPropertyChanged();
            }
        }

        public List<USDAInventory> Inventories
        {
            get => _inventories;
            set
            {
                // Equals compares references for a List, so assigning a new list with the same
                // items still notifies, while adding items to the current list raises nothing
                // here.
                if (Equals(_inventories, value))
                {
                    return;
                }
                _inventories = value;
                NotifyPropertyChanged();
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            // Zero in any ID or in EdibleKernels counts as missing, as does a null or empty
            // certificate number; whitespace-only text passes. All these cases share one generic
            // message that names no field.
            if (string.IsNullOrEmpty(CertificateNumber) ||
                GrowerID == 0 || FieldID == 0 || VarietyID == 0 || HandlerID == 0 || ProductTypeID == 0 ||
                FarmingTypeID == 0 || EdibleKernels == 0 || Inventories.Count == 0)
            {
                return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
            }
            else
            {
                // Base validation runs only after required fields pass; its result is returned
                // only when it carries a message that is not blank, otherwise checking continues.
                var error = base.ValidateModelInternal();
                if (!string.IsNullOrWhiteSpace(error?.Message))
                {
                    return error;
                }
            }

            // Only inshell certificates require inventory weights to match the kernel counts.
            if (ProductTypeID == (int)ProductType.Inshell)
            {
                // Example: lines of 100.4 and 50.3 lbs sum to 150.7, round to 151, and match 120
                // edible plus 31 inedible kernels. Math.Round defaults to rounding midpoints to
                // even, so a sum of 150.5 rounds to 150.
                var totalInventory = Inventories.Sum(x => x.USDAMeatWeightLbs);
                var expectedValue = EdibleKernels + InedibleKernels;
                // Only the weight sum is rounded; the kernel total is an integer, so a sum that
                // differs from it by half a pound or more fails.
                if (Math.Round(totalInventory) != expectedValue)
                {
                    return new ValidationError(BriteLor.Properties.Strings.ErrorInventoryMustSumToTotal);
                }
            }

            // Null signals success; certificates that are not inshell reach here without any
            // weight check.
            return null;
        }
    }
}
