/*
 * Holds an ID and a description for a hash product type. Setters notify only on change, and
 * validation rejects a null or empty Description before deferring to the base check.
 */
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.Hash
{
    public class HashProductType : EditableModel
    {
        int _ID;
        public int ID
        {
            get { return _ID; }
            set
            {
                if (_ID == value) return;
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        string _Description;
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description == value) return;
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            // A Description of only whitespace passes. ID is not checked, so zero is allowed.
            if (string.IsNullOrEmpty(Description))
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            return base.ValidateModelInternal();
        }
    }
}
