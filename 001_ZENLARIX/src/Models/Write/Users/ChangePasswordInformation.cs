/*
 * Collects a user ID and three password strings for a password change and checks them before the
 * change is accepted. Each setter stores a value and calls NotifyPropertyChanged only when the
 * value differs from the current one, with strings compared ordinally. ValidateModelInternal
 * reports the first failed check as a single ValidationError. It hands over to the base class
 * validation only when every local check passes.
 */
using BriteLor;
using ZENLARIX.Models;
using BriteLor.Properties;
using System;

namespace ZENLARIX.Models.Write.Users
{
    public class ChangePasswordInformation : EditableModel
    {
        int userID;
        string currentPassword;
        string newPassword;
        string confirmPassword;

        public int UserID
        {
            get => userID;
            set
            {
                if (userID == value)
                    return;

                userID = value;
                NotifyPropertyChanged();
            }
        }

        public string CurrentPassword
        {
            get => currentPassword;
            set
            {
                // Ordinal comparison is exact and case-sensitive, so changing "abc" to "ABC"
                // notifies, while assigning the same string again does not, and null over null
                // counts as equal.
                if (string.Equals(currentPassword, value, StringComparison.Ordinal))
                    return;

                currentPassword = value;
                NotifyPropertyChanged();
            }
        }

        public string NewPassword
        {
            get => newPassword;
            set
            {
                if (string.Equals(newPassword, value, StringComparison.Ordinal))
                    return;

                newPassword = value;
                NotifyPropertyChanged();
            }
        }

        public string ConfirmPassword
        {
            get => confirmPassword;
            set
            {
                if (string.Equals(confirmPassword, value, StringComparison.Ordinal))
                    return;

                confirmPassword = value;
                NotifyPropertyChanged();
            }
        }

        protected override ValidationError ValidateModelInternal()
        {

            // Checks run in order and the first failure wins: current "a", new "a", confirm "b"
            // returns InvalidPassword rather than the mismatch error. Whitespace-only input counts
            // as missing.
            if (string.IsNullOrWhiteSpace(CurrentPassword))
                return new ValidationError(Strings.ErrorMissingRequiredInput);

            if (string.IsNullOrWhiteSpace(NewPassword))
                return new ValidationError(Strings.ErrorMissingRequiredInput);

            if (string.IsNullOrWhiteSpace(ConfirmPassword))
                return new ValidationError(Strings.ErrorMissingRequiredInput);

            if (CurrentPassword == NewPassword)
                return new ValidationError(Strings.InvalidPassword);

            if (NewPassword != ConfirmPassword)
                return new ValidationError(Strings.ErrorPasswordMismatch);

            return base.ValidateModelInternal();
        }



    }
}
