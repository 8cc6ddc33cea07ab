/*
 * Holds a carrier's identification, incoming and outgoing flags and an optional legacy ID as a tag
 * model whose setters raise a change notification only when the stored value actually differs.
 * Validation checks the identification's model and then its address, joins any messages with CRLF
 * into a single error, and defers to the base tag-model validation only when both checks pass.
 */
namespace ZENLARIX.Models.Write.Trucking
{
    using ZENLARIX.Models.Write.Identities;
    using System;

    public class Carrier : TagModel
    {
        private Identification _identification;
        private bool _isIncoming;
        private bool _isOutgoing;
        private int? _legacyId;

        public Identification Identification
        {
            get => _identification;
            set
            {
                // Equals(object, object) returns true for two nulls or for values the
                // Identification type considers equal, so reassigning an equal value raises no
                // notification.
                if (Equals(_identification, value))
                {
                    return;
                }
                _identification = value;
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

            // Identification must be set before validation runs, since ValidateModel is called on
            // it without a null check.
            var error = Identification.ValidateModel();
            if (error != null)
            {
                message = error.Message;
            }

            // The address check runs even after a model error, so both problems are reported
            // together: the model message, a CRLF, then the address message.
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

            return base.ValidateTagModelInternal();
        }
    }
}
