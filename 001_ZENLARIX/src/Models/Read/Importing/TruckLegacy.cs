/*
 * Holds one truck row from a legacy source (TruckLegacy) and pairs it with a target write-side
 * Truck, a selection flag and an error text (TruckImportWrapper). The pattern matches the trailer
 * classes. Each setter compares the incoming value with its backing field and returns early when
 * they are equal. Only a real change stores the value and calls NotifyPropertyChanged from
 * BaseModel. TruckLegacy adds vehicle details and a default carrier name and ID. No property
 * derives from another, so each notification names only its own property.
 */
namespace ZENLARIX.Models.Read.Importing
{
    /// <summary>
    /// Same shape as the trailer wrapper: selection, legacy source, write-side target and error
    /// text. Each is settable on its own, and none is derived from another.
    /// </summary>
    public class TruckImportWrapper : BaseModel
    {
        private bool _IsSelected;

        public bool IsSelected
        {
            get => _IsSelected;

            set
            {
                if (_IsSelected == value)
                {
                    return;
                }

                _IsSelected = value;
                NotifyPropertyChanged(nameof(IsSelected));
            }
        }

        private TruckLegacy? _LegacyModel;

        public TruckLegacy? LegacyModel
        {
            get => _LegacyModel;

            set
            {
                // Static Equals counts null to null as no change. Otherwise it uses the Equals of
                // TruckLegacy, which is reference identity unless overridden.
                if (Equals(_LegacyModel, value))
                {
                    return;
                }

                _LegacyModel = value;
                NotifyPropertyChanged(nameof(LegacyModel));
            }
        }

        /// <summary>
        /// The write-side target is fully qualified. TruckLegacy also has a string property named
        /// Model, and the two are unrelated.
        /// </summary>
        private ZENLARIX.Models.Write.Trucking.Truck? _Model;

        public ZENLARIX.Models.Write.Trucking.Truck? Model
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
    /// Flat, bindable record of one legacy truck. All descriptive fields are strings and none are
    /// parsed or validated.
    /// </summary>
    public class TruckLegacy : BaseModel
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

        public string? Make
        {
            get => _Make;

            set
            {
                if (string.Equals(_Make, value, StringComparison.Ordinal))
                {
                    return;
                }

                _Make = value;
                NotifyPropertyChanged(nameof(Make));
            }
        }

        private string? _Make;

        /// <summary>
        /// This Model is the free-text vehicle model string. It is not the wrapper's Truck Model.
        /// </summary>
        public string? Model
        {
            get => _Model;

            set
            {
                if (string.Equals(_Model, value, StringComparison.Ordinal))
                {
                    return;
                }

                _Model = value;
                NotifyPropertyChanged(nameof(Model));
            }
        }

        private string? _Model;

        /// <summary>
        /// Year is kept as text, so "2015" and " 2015" count as different values and both trigger a
        /// notification.
        /// </summary>
        public string? Year
        {
            get => _Year;

            set
            {
                if (string.Equals(_Year, value, StringComparison.Ordinal))
                {
                    return;
                }

                _Year = value;
                NotifyPropertyChanged(nameof(Year));
            }
        }

        private string? _Year;

        public string? Color
        {
            get => _Color;

            set
            {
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
        /// IsIncoming and IsOutgoing are independent flags. Nothing here stops both from being true
        /// at once.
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

        /// <summary>
        /// The carrier name and DefaultCarrierID are stored separately. Changing one neither
        /// updates nor checks the other.
        /// </summary>
        public string? DefaultCarrierName
        {
            get => _DefaultCarrierName;

            set
            {
                if (string.Equals(_DefaultCarrierName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _DefaultCarrierName = value;
                NotifyPropertyChanged(nameof(DefaultCarrierName));
            }
        }

        private string? _DefaultCarrierName;

        public int? DefaultCarrierID
        {
            get => _DefaultCarrierID;

            set
            {
                // Nullable.Equals treats two nulls as equal and null versus 0 as different.
                // Clearing the ID from 0 to null therefore still raises a notification.
                if (Nullable.Equals(_DefaultCarrierID, value))
                {
                    return;
                }

                _DefaultCarrierID = value;
                NotifyPropertyChanged(nameof(DefaultCarrierID));
            }
        }

        private int? _DefaultCarrierID;

        /// <summary>
        /// A plain flag with the same early-return guard. Repeated true assignments notify only
        /// once.
        /// </summary>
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
