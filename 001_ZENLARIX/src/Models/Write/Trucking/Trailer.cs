/*
 * Holds a trailer's vehicle, make, model, year, color, marked number, carrier ID, direction flags,
 * front-trailer flag, legacy ID and ownership flag as a tag model. Every setter compares the new
 * value with the stored one and skips the change notification when they match, so assigning the
 * same value repeatedly is silent. Validation checks only the Vehicle's own model; its message
 * becomes the error, and base tag-model validation runs only when the vehicle passes.
 */
namespace ZENLARIX.Models.Write.Trucking
{
    using System;

    public class Trailer : TagModel
    {
        /// <summary>
        /// Vehicle is the only field validation inspects, and it must be non-null at that point.
        /// </summary>
        private Vehicle _vehicle;
        private string _make;
        private string _model;
        private int? _year;
        private string _color;
        private string _markedNumber;
        private int? _carrierId;
        private bool _isIncoming;
        private bool _isOutgoing;
        private bool _isFrontTrailer;
        private int? _legacyId;
        private bool _owned;

        public Vehicle Vehicle
        {
            get => _vehicle;
            set
            {
                // Equals(object, object) treats two nulls as equal, so assigning null over null
                // stays silent; otherwise the Vehicle type's equality decides.
                if (Equals(_vehicle, value))
                {
                    return;
                }
                _vehicle = value;
                NotifyPropertyChanged();
            }
        }

        public string Make
        {
            get => _make;
            set
            {
                // Comparison is ordinal and case-sensitive; changing only the letter case counts
                // as a change.
                if (string.Equals(_make, value))
                {
                    return;
                }
                _make = value;
                NotifyPropertyChanged();
            }
        }

        public string Model
        {
            get => _model;
            set
            {
                if (string.Equals(_model, value))
                {
                    return;
                }
                _model = value;
                NotifyPropertyChanged();
            }
        }

        public int? Year
        {
            get => _year;
            set
            {
                // Year is optional; Nullable.Equals treats null and any number as different, so
                // clearing it notifies.
                if (Nullable.Equals(_year, value))
                {
                    return;
                }
                _year = value;
                NotifyPropertyChanged();
            }
        }

        public string Color
        {
            get => _color;
            set
            {
                if (string.Equals(_color, value))
                {
                    return;
                }
                _color = value;
                NotifyPropertyChanged();
            }
        }

        public string MarkedNumber
        {
            get => _markedNumber;
            set
            {
                if (string.Equals(_markedNumber, value))
                {
                    return;
                }
                _markedNumber = value;
                NotifyPropertyChanged();
            }
        }

        public int? CarrierID
        {
            get => _carrierId;
            set
            {
                if (Nullable.Equals(_carrierId, value))
                {
                    return;
                }
                _carrierId = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsIncoming
        {
            get => _isIncoming;
            set
            {
                if (_isIncoming == value)
                {
                    return;
                }
                _isIncoming = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsOutgoing
        {
            get => _isOutgoing;
            set
            {
                if (_isOutgoing == value)
                {
                    return;
                }
                _isOutgoing = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// IsFrontTrailer is stored and notified like the other flags; nothing in this class reads
        /// it.
        /// </summary>
        public bool IsFrontTrailer
        {
            get => _isFrontTrailer;
            set
            {
                if (_isFrontTrailer == value)
                {
                    return;
                }
                _isFrontTrailer = value;
                NotifyPropertyChanged();
            }
        }

        public int? LegacyID
        {
            get => _legacyId;
            set
            {
                if (Nullable.Equals(_legacyId, value))
                {
                    return;
                }
                _legacyId = value;
                NotifyPropertyChanged();
            }
        }

        public bool Owned
        {
            get => _owned;
            set
            {
                if (_owned == value)
                {
                    return;
                }
                _owned = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Make, Model, Year, Color, MarkedNumber and CarrierID are not checked here, so a trailer
        /// with only a valid Vehicle passes this step.
        /// </summary>
        protected override ValidationError ValidateTagModelInternal()
        {
            string message = string.Empty;

            // ValidateModel is called without a null check, so Vehicle must be set before
            // validation.
            var error = Vehicle.ValidateModel();
            if (error != null)
            {
                message = error.Message;
            }

            // A non-empty vehicle message becomes the whole error, wrapped in a new
            // ValidationError rather than returned as the original object.
            if (!string.IsNullOrEmpty(message))
            {
                return new ValidationError(message);
            }

            // Reached only when the vehicle check reported nothing.
            return base.ValidateTagModelInternal();
        }
    }
}
