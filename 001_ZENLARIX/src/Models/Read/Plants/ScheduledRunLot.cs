/*
 * Holds one grower-and-field lot for a scheduled run as a bindable read model. Each setter stores
 * its value and calls NotifyPropertyChanged only when the new value differs, so assigning the same
 * data again raises nothing. Three read-only text properties are built from other values, so those
 * values' setters also announce the text. ScheduledRunLotWithDetails adds load and contract
 * collections on top of the same fields. No setter validates its input, and collections are stored
 * as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Read.Loads;
using BriteLor.Utilities;

namespace ZENLARIX.Models.Read.Plants
{
    /// <summary>
    /// BaseModel supplies the change notification, and every property here follows one pattern:
    /// compare, return early if unchanged, store, then notify.
    /// </summary>
    public class
        ScheduledRunLot :
            BaseModel
    {
        private int _growerID;
        public int GrowerID
        {
            get { return _growerID; }
            set
            {
                // Value types use ==, so setting GrowerID to the number it already holds raises no
                // event.
                if (_growerID == value) return;
                _growerID = value;
                NotifyPropertyChanged();
            }
        }

        private int _growerInformationID;
        public int GrowerInformationID
        {
            get { return _growerInformationID; }
            set
            {
                if (_growerInformationID == value) return;
                _growerInformationID = value;
                NotifyPropertyChanged();
            }
        }

        private string _growerName;
        public string GrowerName
        {
            get { return _growerName; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "Smith" to "SMITH" counts as a
                // change, while null to null does not.
                if (string.Equals(_growerName, value, StringComparison.Ordinal)) return;
                _growerName = value;
                NotifyPropertyChanged();
            }
        }

        private int _fieldID;
        public int FieldID
        {
            get { return _fieldID; }
            set
            {
                if (_fieldID == value) return;
                _fieldID = value;
                NotifyPropertyChanged();
            }
        }

        private int _fieldInformationID;
        public int FieldInformationID
        {
            get { return _fieldInformationID; }
            set
            {
                if (_fieldInformationID == value) return;
                _fieldInformationID = value;
                NotifyPropertyChanged();
            }
        }

        private string _fieldName;
        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                if (string.Equals(_fieldName, value, StringComparison.Ordinal)) return;
                _fieldName = value;
                NotifyPropertyChanged();
            }
        }

        private int _staticVarietyID;
        public int StaticVarietyID
        {
            get { return _staticVarietyID; }
            set
            {
                if (_staticVarietyID == value) return;
                _staticVarietyID = value;
                NotifyPropertyChanged();
            }
        }

        private string _varietyDescription;
        public string VarietyDescription
        {
            get { return _varietyDescription; }
            set
            {
                if (string.Equals(_varietyDescription, value, StringComparison.Ordinal)) return;
                _varietyDescription = value;
                NotifyPropertyChanged();
            }
        }

        private string _varietyAbbreviation;
        public string VarietyAbbreviation
        {
            get { return _varietyAbbreviation; }
            set
            {
                if (string.Equals(_varietyAbbreviation, value, StringComparison.Ordinal)) return;
                _varietyAbbreviation = value;
                NotifyPropertyChanged();
            }
        }

        private ProductType? _preferredRunProductTypeID;
        public ProductType? PreferredRunProductTypeID
        {
            get { return _preferredRunProductTypeID; }
            set
            {
                // Equals on the nullable enum treats two nulls as equal, and null against any
                // value as a change.
                if (Equals(_preferredRunProductTypeID, value)) return;
                _preferredRunProductTypeID = value;
                // The description is announced before the ID itself, so a listener reacting to the
                // ID finds the description already flagged.
                NotifyPropertyChanged(nameof(PreferredRunProductTypeDescription));
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Yields null when no preferred product type is set, because the null-conditional operator
        /// skips the GetEnumDescription extension.
        /// </summary>
        public string PreferredRunProductTypeDescription =>
            PreferredRunProductTypeID?.GetEnumDescription();

        private FarmingType _farmingTypeID;
        public FarmingType FarmingTypeID
        {
            get { return _farmingTypeID; }
            set
            {
                if (_farmingTypeID == value) return;
                _farmingTypeID = value;
                NotifyPropertyChanged(nameof(FarmingTypeDescription));
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Needs no null guard, since FarmingTypeID is a non-nullable enum that holds its default
        /// when never set.
        /// </summary>
        public string FarmingTypeDescription => FarmingTypeID.GetEnumDescription();

        private int _cropYear;
        public int CropYear
        {
            get { return _cropYear; }
            set
            {
                if (_cropYear == value) return;
                _cropYear = value;
                NotifyPropertyChanged();
            }
        }

        private decimal _loadCount;
        public decimal LoadCount
        {
            get { return _loadCount; }
            set
            {
                // decimal.Equals ignores scale, so changing 2.0 to 2.00 raises no notification
                // even though the stored digits differ.
                if (decimal.Equals(_loadCount, value)) return;
                _loadCount = value;
                NotifyPropertyChanged();
            }
        }

        private decimal? _loadNetWeightLbs;
        public decimal? LoadNetWeightLbs
        {
            get { return _loadNetWeightLbs; }
            set
            {
                // Two nulls compare equal, but 0 and null do not, so clearing a zero weight still
                // notifies.
                if (Equals(_loadNetWeightLbs, value)) return;
                _loadNetWeightLbs = value;
                NotifyPropertyChanged();
            }
        }

        private bool _isEndOfLot;
        public bool IsEndOfLot
        {
            get { return _isEndOfLot; }
            set
            {
                if (_isEndOfLot == value) return;
                _isEndOfLot = value;
                NotifyPropertyChanged();
            }
        }

        private IEnumerable<int> _previousRunIDs;
        public IEnumerable<int> PreviousRunIDs
        {
            get { return _previousRunIDs; }
            set
            {
                // For ordinary collection types, Equals here is a reference check. A new list with
                // the same numbers still notifies, but editing items inside the current list does
                // not.
                if (Equals(_previousRunIDs, value)) return;
                _previousRunIDs = value;
                NotifyPropertyChanged(nameof(PreviousRunIDsDescription));
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Needs PreviousRunIDs to be set first, because string.Join rejects a null sequence. IDs
        /// 101 and 102 give "101, 102", and an empty sequence gives an empty string.
        /// </summary>
        public string PreviousRunIDsDescription =>
            string.Join(", ", PreviousRunIDs);

        private IEnumerable<int> _previousScheduledRunIDs;
        public IEnumerable<int> PreviousScheduledRunIDs
        {
            get { return _previousScheduledRunIDs; }
            set
            {
                if (Equals(_previousScheduledRunIDs, value)) return;
                _previousScheduledRunIDs = value;
                // No text property depends on this collection, so only the property itself is
                // announced.
                NotifyPropertyChanged();
            }
        }

        private IEnumerable<string> _previousScheduledRunLocations;
        public IEnumerable<string> PreviousScheduledRunLocations
        {
            get { return _previousScheduledRunLocations; }
            set
            {
                if (Equals(_previousScheduledRunLocations, value)) return;
                _previousScheduledRunLocations = value;
                NotifyPropertyChanged(nameof(PreviousScheduledRunLocationDescription));
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Duplicates are dropped with the default case-sensitive comparer before joining, so "Bay
        /// 1", "Bay 1", "bay 2" gives "Bay 1, bay 2". Needs PreviousScheduledRunLocations to be
        /// non-null.
        /// </summary>
        public string PreviousScheduledRunLocationDescription =>
            string.Join(", ", PreviousScheduledRunLocations.Distinct());
    }

    /// <summary>
    /// Keeps every field of the base lot and adds load and contract collections, which use the same
    /// reference-based change check.
    /// </summary>
    public class
        ScheduledRunLotWithDetails :
            ScheduledRunLot
    {
        private IEnumerable<Load> _loads;
        public IEnumerable<Load> Loads
        {
            get { return _loads; }
            set
            {
                if (Equals(_loads, value)) return;
                _loads = value;
                NotifyPropertyChanged();
            }
        }

        private IEnumerable<Contract> _contracts;
        public IEnumerable<Contract> Contracts
        {
            get { return _contracts; }
            set
            {
                if (Equals(_contracts, value)) return;
                _contracts = value;
                NotifyPropertyChanged();
            }
        }
    }
}
