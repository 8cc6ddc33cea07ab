/*
 * Holds a hardware device's ID, name, type and Definition string, with setters that notify only on
 * change. Validation requires a name, a definition and a type other than Unknown before deferring
 * to the base check.
 */
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.HardwareDevices
{
    public class HardwareDevice : EditableModel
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

        string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name == value) return;
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        HardwareDeviceType _Type;
        /// <summary>
        /// An unset type is expressed as HardwareDeviceType.Unknown, which validation rejects.
        /// </summary>
        public HardwareDeviceType Type
        {
            get { return _Type; }
            set
            {
                if (_Type == value) return;
                _Type = value;
                NotifyPropertyChanged("Type");
            }
        }

        string _Definition;
        /// <summary>
        /// Validation checks only whether Definition is null or empty, never its content.
        /// </summary>
        public string Definition
        {
            get { return _Definition; }
            set
            {
                if (_Definition == value) return;
                _Definition = value;
                NotifyPropertyChanged("Definition");
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            // IsNullOrEmpty lets a Name or Definition made only of whitespace pass. All three
            // failures share one generic missing-input message.
            if (string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(Definition) || Type == HardwareDeviceType.Unknown)
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            return base.ValidateModelInternal();
        }
    }
}
