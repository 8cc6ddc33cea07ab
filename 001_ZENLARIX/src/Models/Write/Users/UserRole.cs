/*
 * Holds a user role as an editable model with an ID, a description and its permissions, raising
 * change notifications only when a value differs. Validation requires a description and falls
 * through to base editable-model validation when one is present.
 */
namespace ZENLARIX.Models.Write.Users
{
    using ZENLARIX.Security;
    using System.Collections.Generic;

    public class UserRole : EditableModel
    {
        private int _id;
        private string _description;
        private IEnumerable<Permission> _permissions;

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

        public string Description
        {
            get => _description;
            set
            {
                if (string.Equals(_description, value))
                {
                    return;
                }
                _description = value;
                NotifyPropertyChanged();
            }
        }

        public IEnumerable<Permission> Permissions
        {
            get => _permissions;
            set
            {
                // References are compared, so assigning a different sequence with the same
                // permissions still notifies.
                if (Equals(_permissions, value))
                {
                    return;
                }
                _permissions = value;
                NotifyPropertyChanged();
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            string message = string.Empty;

            // Only null or empty fails; a whitespace-only description passes. Permissions are not
            // checked, so a role with none is valid here.
            if (string.IsNullOrEmpty(Description))
            {
                // message is empty at this point, so no separator is added and the result is just
                // the formatted missing-description text.
                if (!string.IsNullOrWhiteSpace(message))
                {
                    message += "\r\n";
                }
                message += string.Format(BriteLor.Properties.Strings.ErrorMissingRequiredInputFormat, BriteLor.Properties.Strings.Description);
            }

            if (!string.IsNullOrEmpty(message))
            {
                return new ValidationError(message);
            }

            return base.ValidateModelInternal();
        }
    }
}
