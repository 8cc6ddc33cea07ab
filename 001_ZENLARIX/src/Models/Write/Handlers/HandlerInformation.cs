/*
 * Holds a handler's details: its own ID, the crop year, the HandlerID it belongs to, an
 * Identification object and a contact name. Setters notify only on change. Handler carries an
 * instance as CurrentHandlerInformation. Validation always runs both ValidateModel and
 * ValidateAddress on Identification and joins their messages into one ValidationError. It defers
 * to the base check only when the combined text is empty.
 */
using ZENLARIX.Models.Write.Identities;

namespace ZENLARIX.Models.Write.Handlers
{
    public class HandlerInformation : EditableModel
    {
        /*
        SAMPLE JSON

        {
          "ID": 1,
          "CropYear": 2020,
          "HandlerID": 100,
          "Identification": {
            "SAID": 50777,
            "Name": "Handler Name",
            "Addresses": null
          },
          "ContactName": "Contact Name"
        }
        */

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

        int _CropYear;
        public int CropYear
        {
            get { return _CropYear; }
            set
            {
                if (_CropYear == value) return;
                _CropYear = value;
                NotifyPropertyChanged("CropYear");
            }
        }

        int _HandlerID;
        /// <summary>
        /// Not checked by validation, so zero is accepted.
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

        Identification _Identification;
        public Identification Identification
        {
            get { return _Identification; }
            set
            {
                if (Equals(_Identification, value)) return;
                _Identification = value;
                NotifyPropertyChanged("Identification");
            }
        }

        string _ContactName;
        /// <summary>
        /// Not validated, so it may be null or empty.
        /// </summary>
        public string ContactName
        {
            get { return _ContactName; }
            set
            {
                if (_ContactName == value) return;
                _ContactName = value;
                NotifyPropertyChanged("ContactName");
            }
        }

        // Override Methods

        protected override ValidationError ValidateModelInternal()
        {
            string errors = string.Empty;
            // Identification must be non-null here, because both checks dereference it.
            ValidationError error = Identification.ValidateModel();

            if (error != null) { errors = error.Message; }

            error = Identification.ValidateAddress();

            if (error != null)
            {
                // The separator is added only when the first message has visible text. For
                // example, "A" and "B" give "A\r\nB", while no first error gives just "B".
                if (!string.IsNullOrWhiteSpace(errors))
                {
                    errors += "\r\n";
                }

                errors += error.Message;
            }

            // IsNullOrEmpty is used here, so a non-empty message made only of whitespace still
            // produces an error.
            if (!string.IsNullOrEmpty(errors))
            {
                return new ValidationError(errors);
            }
            else { return base.ValidateModelInternal(); }
        }
    }
}
