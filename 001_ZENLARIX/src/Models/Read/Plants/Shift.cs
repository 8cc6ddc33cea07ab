/*
 * Describes one shift as a bindable record tied to a crop year and a plant, with a description and
 * start and end instants. AuditableModel supplies the change notification. Each setter returns
 * early when the value is unchanged, and otherwise stores it and notifies. The setters accept any
 * start and end times, in either order.
 */
using System;
using ZENLARIX.Models;

namespace ZENLARIX.Models.Read.Plants
{
    public class Shift : AuditableModel
    {
        private int _iD;
        private int _cropYear;
        private int _plantID;
        private string _description;
        private DateTimeOffset _startDateTime;
        private DateTimeOffset _endDateTime;

        public int ID
        {
            get { return _iD; }
            set
            {
                if (_iD == value) return;
                _iD = value;
                NotifyPropertyChanged();
            }
        }

        public int CropYear
        {
            get { return _cropYear; }
            set
            {
                if (_cropYear == value) return;
                _cropYear = value;
                NotifyPropertyChanged();
            }
        }

        public int PlantID
        {
            get { return _plantID; }
            set
            {
                if (_plantID == value) return;
                _plantID = value;
                NotifyPropertyChanged();
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                // The ordinal check is case-sensitive, so "Day" and "day" count as different
                // descriptions.
                if (string.Equals(_description, value, StringComparison.Ordinal)) return;
                _description = value;
                NotifyPropertyChanged();
            }
        }

        public DateTimeOffset StartDateTime
        {
            get { return _startDateTime; }
            set
            {
                // DateTimeOffset equality compares instants, so 08:00+00:00 and 10:00+02:00 are
                // equal. Switching between them keeps the old offset and raises no notification.
                if (_startDateTime == value) return;
                _startDateTime = value;
                NotifyPropertyChanged();
            }
        }

        public DateTimeOffset EndDateTime
        {
            get { return _endDateTime; }
            set
            {
                if (_endDateTime == value) return;
                _endDateTime = value;
                NotifyPropertyChanged();
            }
        }
    }
}
