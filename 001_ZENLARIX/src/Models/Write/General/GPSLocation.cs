/*
 * Holds a latitude, longitude and accuracy as doubles; each setter stores a new value and raises a
 * property-changed notification through the base model only when it differs from the stored one.
 */
namespace ZENLARIX.Models.Write.General
{
    /// <summary>
    /// Represents a GPS location.
    /// </summary>
    public class GPSLocation : EditableModel
    {
        private double _latitude;
        private double _longitude;
        private double _accuracy;

        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        public double Latitude
        {
            get
            {
                return _latitude;
            }

            set
            {
                // The comparison is exact, so -0.0 after 0.0 raises no notification, while NaN
                // never equals itself, so assigning NaN again notifies every time.
                if (_latitude == value)
                {
                    return;
                }

                _latitude = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        public double Longitude
        {
            get
            {
                return _longitude;
            }

            set
            {
                // No range is enforced, so any double, such as 200, is stored and notified.
                if (_longitude == value)
                {
                    return;
                }

                _longitude = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the accuracy.
        /// </summary>
        public double Accuracy
        {
            get
            {
                return _accuracy;
            }

            set
            {
                // Zero or negative accuracy is stored as given; only an unchanged value is
                // skipped.
                if (_accuracy == value)
                {
                    return;
                }

                _accuracy = value;
                NotifyPropertyChanged();
            }
        }
    }
}
