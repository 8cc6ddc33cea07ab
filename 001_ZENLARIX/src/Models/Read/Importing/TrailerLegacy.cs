/*
 * Holds one trailer row from a legacy source (TrailerLegacy) and pairs it with a target write-side
 * Trailer, a selection flag and an error text (TrailerImportWrapper). Every property stores its
 * value in a private backing field. Its setter calls the inherited NotifyPropertyChanged only when
 * the new value differs from the stored one. A bound view therefore refreshes only on real
 * changes. The one derived value, TrailerAssignmentDescription, has no setter. It is refreshed
 * from the IsFrontTrailer setter.
 */
namespace ZENLARIX.Models.Read.Importing
{
    /// <summary>
    /// Bundles a legacy row with its write-side counterpart. Nothing here builds Model from
    /// LegacyModel, so the two stay independent until other code sets both.
    /// </summary>
    public class TrailerImportWrapper : BaseModel
    {
        private bool _IsSelected;

        public bool IsSelected
        {
            get => _IsSelected;

            set
            {
                // The early return means assigning the same value again raises no change
                // notification. Setting IsSelected true twice fires the event once.
                if (_IsSelected == value)
                {
                    return;
                }

                _IsSelected = value;
                NotifyPropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Nullable: a wrapper can exist with no legacy row attached, so readers must check for
        /// null.
        /// </summary>
        private TrailerLegacy? _LegacyModel;

        public TrailerLegacy? LegacyModel
        {
            get => _LegacyModel;

            set
            {
                // The static object.Equals treats two nulls as equal and otherwise defers to the
                // instance Equals of TrailerLegacy. Without an override, that is reference
                // identity, so a distinct but identical copy still counts as a change.
                if (Equals(_LegacyModel, value))
                {
                    return;
                }

                _LegacyModel = value;
                NotifyPropertyChanged(nameof(LegacyModel));
            }
        }

        private ZENLARIX.Models.Write.Trucking.Trailer? _Model;

        public ZENLARIX.Models.Write.Trucking.Trailer? Model
        {
            get => _Model;

            set
            {
                if (Equals(_Model, value))
                {
                    return;
                }

                _Model = value;
                NotifyPropertyChanged(nameof(Model));
            }
        }

        private string? _ErrorMessage;

        public string? ErrorMessage
        {
            get => _ErrorMessage;

            set
            {
                // Ordinal comparison is case-sensitive and treats null as equal only to null.
                // "Error" and "error" count as different, and null versus "" also notifies.
                if (string.Equals(_ErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _ErrorMessage = value;
                NotifyPropertyChanged(nameof(ErrorMessage));
            }
        }
    }

    /// <summary>
    /// Flat, bindable record of one legacy trailer. No field is validated or constrained here.
    /// </summary>
    public class TrailerLegacy : BaseModel
    {
        public int ID
        {
            get => _ID;

            set
            {
                if (_ID == value)
                {
                    return;
                }

                _ID = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }

        private int _ID;

        public string? Color
        {
            get => _Color;

            set
            {
                // The same ordinal, case-sensitive guard is used for every string field of this
                // class.
                if (string.Equals(_Color, value, StringComparison.Ordinal))
                {
                    return;
                }

                _Color = value;
                NotifyPropertyChanged(nameof(Color));
            }
        }

        private string? _Color;

        public string? MarkedNumber
        {
            get => _MarkedNumber;

            set
            {
                if (string.Equals(_MarkedNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _MarkedNumber = value;
                NotifyPropertyChanged(nameof(MarkedNumber));
            }
        }

        private string? _MarkedNumber;

        public string? LicensePlate
        {
            get => _LicensePlate;

            set
            {
                if (string.Equals(_LicensePlate, value, StringComparison.Ordinal))
                {
                    return;
                }

                _LicensePlate = value;
                NotifyPropertyChanged(nameof(LicensePlate));
            }
        }

        private string? _LicensePlate;

        public string? Owner
        {
            get => _Owner;

            set
            {
                if (string.Equals(_Owner, value, StringComparison.Ordinal))
                {
                    return;
                }

                _Owner = value;
                NotifyPropertyChanged(nameof(Owner));
            }
        }

        private string? _Owner;

        public string? State
        {
            get => _State;

            set
            {
                if (string.Equals(_State, value, StringComparison.Ordinal))
                {
                    return;
                }

                _State = value;
                NotifyPropertyChanged(nameof(State));
            }
        }

        private string? _State;

        /// <summary>
        /// IsIncoming and IsOutgoing are set independently. Nothing here keeps them exclusive, so
        /// both or neither may be true.
        /// </summary>
        public bool IsIncoming
        {
            get => _IsIncoming;

            set
            {
                if (_IsIncoming == value)
                {
                    return;
                }

                _IsIncoming = value;
                NotifyPropertyChanged(nameof(IsIncoming));
            }
        }

        private bool _IsIncoming;

        public bool IsOutgoing
        {
            get => _IsOutgoing;

            set
            {
                if (_IsOutgoing == value)
                {
                    return;
                }

                _IsOutgoing = value;
                NotifyPropertyChanged(nameof(IsOutgoing));
            }
        }

        private bool _IsOutgoing;

        public bool IsFrontTrailer
        {
            get => _IsFrontTrailer;

            set
            {
                if (_IsFrontTrailer == value)
                {
                    return;
                }

                _IsFrontTrailer = value;
                // TrailerAssignmentDescription has no setter of its own, so its change must be
                // announced here. Without this line, a bound label would keep showing the old
                // Front/Back text.
                NotifyPropertyChanged(nameof(TrailerAssignmentDescription));
                NotifyPropertyChanged(nameof(IsFrontTrailer));
            }
        }

        private bool _IsFrontTrailer;

        /// <summary>
        /// Computed on each read from the localized resource strings: true gives Strings.Front and
        /// false gives Strings.Back. The value is never stored.
        /// </summary>
        public string TrailerAssignmentDescription => IsFrontTrailer ? BriteLor.Properties.Strings.Front : BriteLor.Properties.Strings.Back;

        public bool UsedLastYear
        {
            get => _UsedLastYear;

            set
            {
                if (_UsedLastYear == value)
                {
                    return;
                }

                _UsedLastYear = value;
                NotifyPropertyChanged(nameof(UsedLastYear));
            }
        }

        private bool _UsedLastYear;
    }
}
