/*
 * Holds a user account as an editable model: ID, username, password, identification, administrator
 * and super-administrator flags and assigned role IDs, with setters that notify only on a real
 * change. Validation collects an identification error and a missing-username error into one
 * CRLF-separated message and calls base editable-model validation only when neither check failed.
 */
namespace ZENLARIX.Models.Write.Users
{
    using ZENLARIX.Models.Write.Identities;
    using System.Collections.Generic;

    public class User : EditableModel
    {
        private int _id;
        private string _username;
        /// <summary>
        /// Password is stored as given; validation does not inspect it, so an empty password
        /// passes.
        /// </summary>
        private string _password;
        private Identification _identification;
        private bool _isAdministrator;
        private bool _isSuperAdministrator;
        /// <summary>
        /// UserRoleIDs holds role keys compared by reference in its setter, so replacing it with an
        /// equal sequence notifies, and changes inside the current sequence raise nothing here.
        /// </summary>
        private IEnumerable<int> _userRoleIDs;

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

        public string Username
        {
            get => _username;
            set
            {
                if (string.Equals(_username, value))
                {
                    return;
                }
                _username = value;
                NotifyPropertyChanged();
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                if (string.Equals(_password, value))
                {
                    return;
                }
                _password = value;
                NotifyPropertyChanged();
            }
        }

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

        /// <summary>
        /// Gets or sets the value that determines if the user is an administrator.
        /// </summary>
        public bool IsAdministrator
        {
            get => _isAdministrator;
            set
            {
                if (_isAdministrator == value)
                {
                    return;
                }
                _isAdministrator = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the value that determines if the user is a super administrator.
        /// </summary>
        public bool IsSuperAdministrator
        {
            get => _isSuperAdministrator;
            set
            {
                if (_isSuperAdministrator == value)
                {
                    return;
                }
                _isSuperAdministrator = value;
                NotifyPropertyChanged();
            }
        }

        public IEnumerable<int> UserRoleIDs
        {
            get => _userRoleIDs;
            set
            {
                if (Equals(_userRoleIDs, value))
                {
                    return;
                }
                _userRoleIDs = value;
                NotifyPropertyChanged();
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            string message = string.Empty;

            // Identification is dereferenced without a null check, so it must be set before
            // validation.
            var validationError = Identification.ValidateModel();
            if (validationError != null)
            {
                // Because message is still empty here, the separator check adds nothing and the
                // identification message becomes the start of the text.
                if (!string.IsNullOrWhiteSpace(message))
                {
                    message += "\r\n";
                }
                message = validationError.Message;
            }

            // Only null or empty usernames fail; a whitespace-only username passes. When both
            // checks fail, the result is the identification message, a CRLF, then the formatted
            // missing-username text.
            if (string.IsNullOrEmpty(Username))
            {
                if (!string.IsNullOrWhiteSpace(message))
                {
                    message += "\r\n";
                }
                message += string.Format(BriteLor.Properties.Strings.ErrorMissingRequiredInputFormat, BriteLor.Properties.Strings.Username);
            }

            if (!string.IsNullOrEmpty(message))
            {
                return new ValidationError(message);
            }

            // Base validation is skipped whenever either check produced text.
            return base.ValidateModelInternal();
        }
    }
}
