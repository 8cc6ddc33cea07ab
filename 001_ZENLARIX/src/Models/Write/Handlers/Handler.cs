/*
 * Holds a handler with an optional StaticHandlerID and a nested HandlerInformation.
 * IsStaticHandler is derived from whether StaticHandlerID has a value. Validation returns the
 * nested information's error message, if it has one, and otherwise defers to the base check.
 */
namespace ZENLARIX.Models.Write.Handlers
{
    public class Handler : EditableModel
    {
        /*
        SAMPLE JSON

        {
          "ID": 1,
          "StaticHandlerID": 1,
          "CurrentHandlerInformation": {
            "ID": 1,
            "CropYear": 2020,
            "HandlerID": 1,
            "Identification": {
              "SAID": 50777,
              "Name": "Handler Name"
            },
            "ContactName": "Contact Name"
          }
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

        int? _StaticHandlerID;
        public int? StaticHandlerID
        {
            get { return _StaticHandlerID; }
            set
            {
                if (_StaticHandlerID == value) return;
                _StaticHandlerID = value;
                // IsStaticHandler has no backing field, so its notification is raised here
                // whenever StaticHandlerID changes. That includes a change from 1 to 2, where
                // IsStaticHandler stays true.
                NotifyPropertyChanged("IsStaticHandler");
                NotifyPropertyChanged("StaticHandlerID");
            }
        }

        HandlerInformation _CurrentHandlerInformation;
        public HandlerInformation CurrentHandlerInformation
        {
            get { return _CurrentHandlerInformation; }
            set
            {
                // object.Equals makes reassigning the same instance, or null over null, a no-op.
                if (Equals(_CurrentHandlerInformation, value)) return;
                _CurrentHandlerInformation = value;
                NotifyPropertyChanged("CurrentHandlerInformation");
            }
        }

        // Public Properties

        public bool IsStaticHandler { get { return StaticHandlerID.HasValue; } }

        // Override Methods

        protected override ValidationError ValidateModelInternal()
        {
            string errors = string.Empty;
            // CurrentHandlerInformation must be non-null, because ValidateModel is called on it
            // without a check.
            ValidationError error = CurrentHandlerInformation.ValidateModel();

            if (error != null) { errors = error.Message; }

            // A non-null error with an empty or null Message leaves errors empty, so the base
            // check decides the result.
            if (!string.IsNullOrEmpty(errors))
            {
                return new ValidationError(errors);
            }
            else { return base.ValidateModelInternal(); }
        }
    }
}
