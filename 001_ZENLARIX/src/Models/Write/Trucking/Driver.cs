/*
 * Holds a driver's identification, license number, current photo ID, owning carrier ID, incoming
 * and outgoing flags and legacy ID as a tag model, with each setter raising a change notification
 * only when the value differs. Validation gathers identification model and address errors into one
 * CRLF-joined message and runs base tag-model validation only when neither reports an error.
 */
namespace ZENLARIX.Models.Write.Trucking
{
    using ZENLARIX.Models.Write.Identities;
    using System;

    public class Driver : TagModel
    {
        private Identification _identification;
        private string _licenseNumber;
        private int? _driverPhotoId;
        private int? _carrierId;
        private bool _isIncoming;
        private bool _isOutgoing;
        private int? _legacyId;

        public Identification Identification
        {
            get => _identification;
            set
            {
                if (Equals(_identification, value))
                {
                    return;
                }
                _identification = value;
                NotifyPropertyChanged();
            }
        }

        public string DriversLicenseNumber
        {
            get => _licenseNumber;
            set
            {
                // string.Equals is ordinal and case-sensitive, so changing only the letter case
                // still notifies; null and null count as equal and stay silent.
                if (string.Equals(_licenseNumber, value))
                {
                    return;
                }
                _licenseNumber = value;
                NotifyPropertyChanged();
            }
        }

        public int? CurrentDriverPhotoID
        {
            get => _driverPhotoId;
            set
            {
                // Nullable.Equals treats two nulls as equal and null as different from 0, so
                // clearing a photo ID notifies.
                if (Nullable.Equals(_driverPhotoId, value))
                {
                    return;
                }
                _driverPhotoId = value;
                NotifyPropertyChanged();
            }
        }

        public int? CarrierID
        {
            get => _carrierId;
            set
            {
                // CarrierID is a nullable key, so a driver can have no carrier; nothing in this
                // class checks it against a Carrier.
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

        protected override ValidationError ValidateTagModelInternal()
        {
            string message = string.Empty;

            // ValidateModel is called directly on Identification, so it must be non-null before
            // validation.
            var error = Identification.ValidateModel();
            if (error != null)
            {
                message = error.Message;
            }

            // Both checks always run, so all identification problems are reported at once, with
            // the model message first.
            error = Identification.ValidateAddress();
            if (error != null)
            {
                if (!string.IsNullOrEmpty(message))
                {
                    message += "\r\n";
                }
                message += error.Message;
            }

            if (!string.IsNullOrEmpty(message))
            {
                return new ValidationError(message);
            }

            // Base validation is reached only when the combined message is empty.
            return base.ValidateTagModelInternal();
        }
    }
}
