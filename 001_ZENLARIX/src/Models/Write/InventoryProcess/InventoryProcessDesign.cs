/*
 * Holds an editable definition of an inventory process type and checks that it carries a
 * description. Each setter ignores unchanged values and otherwise stores the value and calls
 * NotifyPropertyChanged with the property name. ValidateModelInternal returns a formatted
 * missing-input error when Description is blank and returns null otherwise.
 */
using System;
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.InventoryProcess
{
    /// <summary>
    /// ChangesInventoryMultiplicity, DefaultAreaID and RetiredDTS are not read during validation;
    /// they are only stored and announced.
    /// </summary>
    public class InventoryProcessDesign : EditableModel
    {
        private int _id;
        private BriteLorInventoryProcessType _briteLorInventoryProcessType;
        private string _description;
        private int? _defaultAreaID;
        private bool _changesInventoryMultiplicity;
        private DateTimeOffset? _retiredDTS;

        public int ID
        {
            get { return _id; }
            set
            {
                if (_id == value)
                {
                    return;
                }
                _id = value;
                NotifyPropertyChanged("ID");
            }
        }

        public BriteLorInventoryProcessType BriteLorInventoryProcessType
        {
            get { return _briteLorInventoryProcessType; }
            set
            {
                if (_briteLorInventoryProcessType == value)
                {
                    return;
                }
                _briteLorInventoryProcessType = value;
                NotifyPropertyChanged("BriteLorInventoryProcessType");
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }
                _description = value;
                NotifyPropertyChanged("Description");
            }
        }

        public int? DefaultAreaID
        {
            get { return _defaultAreaID; }
            set
            {
                // Null means no default area, and Nullable.Equals treats a change from null to
                // null as unchanged.
                if (Nullable.Equals(_defaultAreaID, value))
                {
                    return;
                }
                _defaultAreaID = value;
                NotifyPropertyChanged("DefaultAreaID");
            }
        }

        public bool ChangesInventoryMultiplicity
        {
            get { return _changesInventoryMultiplicity; }
            set
            {
                if (_changesInventoryMultiplicity == value)
                {
                    return;
                }
                _changesInventoryMultiplicity = value;
                NotifyPropertyChanged("ChangesInventoryMultiplicity");
            }
        }

        public DateTimeOffset? RetiredDTS
        {
            get { return _retiredDTS; }
            set
            {
                // DateTimeOffset equality compares the instant, so the same moment written with
                // two different offsets raises no notification.
                if (Nullable.Equals(_retiredDTS, value))
                {
                    return;
                }
                _retiredDTS = value;
                NotifyPropertyChanged("RetiredDTS");
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            // Starts empty and is filled only by a failed check, so an empty message means every
            // check passed.
            string errorMessage = string.Empty;
            // Whitespace-only text such as three spaces counts as missing, as do null and the
            // empty string.
            if (string.IsNullOrWhiteSpace(Description))
            {
                // The format string receives Strings.Description as its single argument, so the
                // message names the missing field.
                errorMessage = string.Format(Strings.ErrorMissingRequiredInputFormat, Strings.Description);
            }
            if (!string.IsNullOrEmpty(errorMessage))
            {
                return new ValidationError(errorMessage);
            }
            // Returns null directly without calling base.ValidateModelInternal, unlike
            // BinToBulkProcess.
            return null;
        }
    }
}
