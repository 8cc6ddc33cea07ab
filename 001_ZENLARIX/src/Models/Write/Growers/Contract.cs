/*
 * Holds a contract's writable fields as change-notifying properties. Each setter compares the
 * incoming value with its backing field and returns early when they match; otherwise it stores the
 * value and calls NotifyPropertyChanged with the property's name. ValidateTagModelInternal reports
 * the first rule that fails, checking the required IDs and number before the Details length. It
 * defers to the base tag-model check only when both pass.
 */
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.Growers
{
    public class Contract : TagModel
    {
        /*
        {
          "ContractNumber": "323323",
          "ContractTypeID": 1,
          "HandlerID": 1,
          "HandlerInformationID": 1,
          "WeightLbs": 0.00,
          "WeightPercentage": 0.00,
          "Details": null,
          "Priority": 0,
          "CanDelete": true,

          "ID": 55177,
          "OriginalID": 0,
          "CropYear": 0,
          "CreateDatestamp": "0001-01-01T00:00:00+00:00",
          "ModifiedDatestamp": "0001-01-01T00:00:00+00:00",
          "TagValues": null
        }
        */

        string _ContractNumber;
        /// <summary>
        /// The string == operator compares by value and is case-sensitive, so assigning an equal
        /// string such as "323323" again raises no notification.
        /// </summary>
        public string ContractNumber
        {
            get { return _ContractNumber; }
            set
            {
                if (_ContractNumber == value) return;
                _ContractNumber = value;
                NotifyPropertyChanged("ContractNumber");
            }
        }

        ContractType? _ContractTypeID;
        /// <summary>
        /// Because the type is nullable, changing from null to any enum value, or back to null,
        /// counts as a change and notifies.
        /// </summary>
        public ContractType? ContractTypeID
        {
            get { return _ContractTypeID; }
            set
            {
                if (_ContractTypeID == value) return;
                _ContractTypeID = value;
                NotifyPropertyChanged("ContractTypeID");
            }
        }

        int _HandlerID;
        /// <summary>
        /// The validation below treats zero as unset, so a contract passes only with a non-zero
        /// HandlerID and a non-zero HandlerInformationID.
        /// </summary>
        public int HandlerID
        {
            get { return _HandlerID; }
            set
            {
                if (_HandlerID == value) return;
                _HandlerID = value;
                NotifyPropertyChanged("HandlerID");
            }
        }

        int _HandlerInformationID;
        public int HandlerInformationID
        {
            get { return _HandlerInformationID; }
            set
            {
                if (_HandlerInformationID == value) return;
                _HandlerInformationID = value;
                NotifyPropertyChanged("HandlerInformationID");
            }
        }

        decimal? _WeightLbs;
        public decimal? WeightLbs
        {
            get { return _WeightLbs; }
            set
            {
                // Decimal equality ignores trailing zeros, so setting 12.50 when 12.5 is stored
                // returns here without notifying. Null against 0.00 does count as a change.
                if (_WeightLbs == value) return;
                _WeightLbs = value;
                NotifyPropertyChanged("WeightLbs");
            }
        }

        decimal? _WeightPercentage;
        public decimal? WeightPercentage
        {
            get { return _WeightPercentage; }
            set
            {
                if (_WeightPercentage == value) return;
                _WeightPercentage = value;
                NotifyPropertyChanged("WeightPercentage");
            }
        }

        string _Details;
        public string Details
        {
            get { return _Details; }
            set
            {
                if (_Details == value) return;
                _Details = value;
                NotifyPropertyChanged("Details");
            }
        }

        int _Priority;
        public int Priority
        {
            get { return _Priority; }
            set
            {
                if (_Priority == value) return;
                _Priority = value;
                NotifyPropertyChanged("Priority");
            }
        }

        bool _CanDelete;
        public bool CanDelete
        {
            get { return _CanDelete; }
            set
            {
                if (_CanDelete == value) return;
                _CanDelete = value;
                NotifyPropertyChanged("CanDelete");
            }
        }

        protected override ValidationError ValidateTagModelInternal()
        {
            // This check fails on a zero in either handler ID or on a ContractNumber that is null,
            // empty or only whitespace. It runs before the length check, so a contract with both
            // problems reports only the missing-input message.
            if (HandlerID == 0 || HandlerInformationID == 0 || string.IsNullOrWhiteSpace(ContractNumber))
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }
            else if (Details?.Length > 250)
            {
                // Reached only when Details is non-null, because with null the lifted comparison
                // null > 250 is false. Details of 251 characters fails and 250 passes. The same
                // limit is formatted into the message.
                return new ValidationError(
                    string.Format(Strings.ErrorInputTooLong, 250));
            }

            return base.ValidateTagModelInternal();
        }
    }
}
