/*
 * Holds the trucking details of an outbound shipment for data binding: the carrier, driver, truck,
 * two trailers, scale site and weights, each kept in a private field behind a property. Every
 * setter first compares the incoming value with the stored one and returns early when they match,
 * so NotifyPropertyChanged, which this class calls but does not define, is raised only for real
 * changes. Three read-only description properties are built from the marked number and license
 * plate of the truck and of each trailer. The setters of those two parts also announce the
 * matching description, so bound views refresh it.
 */
using System;

namespace ZENLARIX.Models.Read.OutboundShipping
{
    /// <summary>
    /// Derives from AuditableModel, which supplies the NotifyPropertyChanged method that every
    /// setter here calls with the name of the changed property.
    /// </summary>
    public class OutboundShipmentTruckingInformation : AuditableModel
    {
        /// <summary>
        /// Backing fields, one per settable property; the description properties have none and are
        /// recomputed on every read.
        /// </summary>
        private int _id;
        private int _cropYear;
        /// <summary>
        /// The nullable IDs let a shipment lack a carrier, driver, truck, trailer, site or photo;
        /// the setters treat null as a value of its own, so moving from null to 0 counts as a
        /// change and notifies.
        /// </summary>
        private int? _carrierID;
        private string _carrierName;
        private Identities.Location _carrierLocation;
        private int? _driverID;
        private string _driverName;
        private int? _currentDriverPhotoID;
        private int? _truckID;
        private string _truckLicensePlate;
        private string _truckMarkedNumber;
        private int? _frontTrailerID;
        private string _frontTrailerLicensePlate;
        private string _frontTrailerMarkedNumber;
        private int? _rearTrailerID;
        private string _rearTrailerLicensePlate;
        private string _rearTrailerMarkedNumber;
        private int? _siteID;
        private string _siteDescription;
        /// <summary>
        /// The three weights are stored independently; nothing in this class derives the net value
        /// from gross and tare, so a caller that changes one must set the others itself if they
        /// have to stay consistent.
        /// </summary>
        private decimal? _grossWeightLbs;
        private decimal? _tareWeightLbs;
        private decimal? _netWeightLbs;
        private string _weightCertNumber;

        public int ID
        {
            get { return _id; }

            set
            {
                // Returning before the assignment keeps repeated sets of the same value from
                // raising notifications; the same guard opens every setter below.
                if (_id == value)
                    return;

                _id = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }
        public int CropYear
        {
            get { return _cropYear; }

            set
            {
                if (_cropYear == value)
                    return;

                _cropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }
        public int? CarrierID
        {
            get { return _carrierID; }

            set
            {
                if (_carrierID == value)
                    return;

                _carrierID = value;
                NotifyPropertyChanged(nameof(CarrierID));
            }
        }
        public string CarrierName
        {
            get { return _carrierName; }

            set
            {
                // Ordinal comparison is case-sensitive and culture-free, so "abc123" replacing
                // "ABC123" counts as a change and raises, while two nulls compare equal and do
                // not.
                if (string.Equals(_carrierName, value, StringComparison.Ordinal))
                    return;

                _carrierName = value;
                NotifyPropertyChanged(nameof(CarrierName));
            }
        }
        public Identities.Location CarrierLocation
        {
            get { return _carrierLocation; }

            set
            {
                // object.Equals treats two nulls as equal and otherwise uses the Location type's
                // own Equals, so whether an equal but distinct Location instance raises depends on
                // that type; changing fields inside the stored Location never passes through this
                // setter.
                if (object.Equals(_carrierLocation, value))
                    return;

                _carrierLocation = value;
                NotifyPropertyChanged(nameof(CarrierLocation));
            }
        }
        public int? DriverID
        {
            get { return _driverID; }

            set
            {
                if (_driverID == value)
                    return;

                _driverID = value;
                NotifyPropertyChanged(nameof(DriverID));
            }
        }
        public string DriverName
        {
            get { return _driverName; }

            set
            {
                if (string.Equals(_driverName, value, StringComparison.Ordinal))
                    return;

                _driverName = value;
                NotifyPropertyChanged(nameof(DriverName));
            }
        }
        public int? CurrentDriverPhotoID
        {
            get { return _currentDriverPhotoID; }

            set
            {
                if (_currentDriverPhotoID == value)
                    return;

                _currentDriverPhotoID = value;
                NotifyPropertyChanged(nameof(CurrentDriverPhotoID));
            }
        }
        public int? TruckID
        {
            get { return _truckID; }

            set
            {
                if (_truckID == value)
                    return;

                _truckID = value;
                NotifyPropertyChanged(nameof(TruckID));
            }
        }
        public string TruckLicensePlate
        {
            get { return _truckLicensePlate; }

            set
            {
                if (string.Equals(_truckLicensePlate, value, StringComparison.Ordinal))
                    return;

                _truckLicensePlate = value;
                // The derived TruckDescription is announced before TruckLicensePlate itself,
                // because it reads this field and has no setter of its own to raise its
                // notification.
                NotifyPropertyChanged(nameof(TruckDescription));
                NotifyPropertyChanged(nameof(TruckLicensePlate));
            }
        }
        public string TruckMarkedNumber
        {
            get { return _truckMarkedNumber; }

            set
            {
                if (string.Equals(_truckMarkedNumber, value, StringComparison.Ordinal))
                    return;

                _truckMarkedNumber = value;
                NotifyPropertyChanged(nameof(TruckDescription));
                NotifyPropertyChanged(nameof(TruckMarkedNumber));
            }
        }
        public string TruckDescription
        {
            // With marked number "T12" and plate "ABC123" this gives "T12 - ABC123"; with a null
            // marked number it is just the plate. Only null triggers the fallback: an empty marked
            // number yields " - ABC123", and a null plate after "T12" yields "T12 - " because
            // concatenation treats null as empty.
            get { return TruckMarkedNumber != null ? TruckMarkedNumber + " - " + TruckLicensePlate : TruckLicensePlate; }
        }
        public int? FrontTrailerID
        {
            get { return _frontTrailerID; }

            set
            {
                if (_frontTrailerID == value)
                    return;

                _frontTrailerID = value;
                NotifyPropertyChanged(nameof(FrontTrailerID));
            }
        }
        public string FrontTrailerLicensePlate
        {
            get { return _frontTrailerLicensePlate; }

            set
            {
                if (string.Equals(_frontTrailerLicensePlate, value, StringComparison.Ordinal))
                    return;

                _frontTrailerLicensePlate = value;
                NotifyPropertyChanged(nameof(FrontTrailerDescription));
                NotifyPropertyChanged(nameof(FrontTrailerLicensePlate));
            }
        }
        public string FrontTrailerMarkedNumber
        {
            get { return _frontTrailerMarkedNumber; }

            set
            {
                if (string.Equals(_frontTrailerMarkedNumber, value, StringComparison.Ordinal))
                    return;

                _frontTrailerMarkedNumber = value;
                NotifyPropertyChanged(nameof(FrontTrailerDescription));
                NotifyPropertyChanged(nameof(FrontTrailerMarkedNumber));
            }
        }
        public string FrontTrailerDescription
        {
            // Same rule as TruckDescription, applied to the front trailer's marked number and
            // plate.
            get { return FrontTrailerMarkedNumber != null ? FrontTrailerMarkedNumber + " - " + FrontTrailerLicensePlate : FrontTrailerLicensePlate; }
        }
        public int? RearTrailerID
        {
            get { return _rearTrailerID; }

            set
            {
                if (_rearTrailerID == value)
                    return;

                _rearTrailerID = value;
                NotifyPropertyChanged(nameof(RearTrailerID));
            }
        }
        public string RearTrailerLicensePlate
        {
            get { return _rearTrailerLicensePlate; }

            set
            {
                if (string.Equals(_rearTrailerLicensePlate, value, StringComparison.Ordinal))
                    return;

                _rearTrailerLicensePlate = value;
                NotifyPropertyChanged(nameof(RearTrailerDescription));
                NotifyPropertyChanged(nameof(RearTrailerLicensePlate));
            }
        }
        public string RearTrailerMarkedNumber
        {
            get { return _rearTrailerMarkedNumber; }

            set
            {
                if (string.Equals(_rearTrailerMarkedNumber, value, StringComparison.Ordinal))
                    return;

                _rearTrailerMarkedNumber = value;
                NotifyPropertyChanged(nameof(RearTrailerDescription));
                NotifyPropertyChanged(nameof(RearTrailerMarkedNumber));
            }
        }
        public string RearTrailerDescription
        {
            // Same rule again for the rear trailer; RearTrailerLicensePlate and
            // RearTrailerMarkedNumber both raise this name when they change.
            get { return RearTrailerMarkedNumber != null ? RearTrailerMarkedNumber + " - " + RearTrailerLicensePlate : RearTrailerLicensePlate; }
        }
        public int? SiteID
        {
            get { return _siteID; }

            set
            {
                if (_siteID == value)
                    return;

                _siteID = value;
                NotifyPropertyChanged(nameof(SiteID));
            }
        }
        public string SiteDescription
        {
            get { return _siteDescription; }

            set
            {
                if (string.Equals(_siteDescription, value, StringComparison.Ordinal))
                    return;

                _siteDescription = value;
                NotifyPropertyChanged(nameof(SiteDescription));
            }
        }
        public decimal? GrossWeightLbs
        {
            get { return _grossWeightLbs; }

            set
            {
                // Decimal equality ignores scale, so setting 1500.00 when 1500 is stored returns
                // here, keeps the old representation and raises nothing.
                if (_grossWeightLbs == value)
                    return;

                _grossWeightLbs = value;
                NotifyPropertyChanged(nameof(GrossWeightLbs));
            }
        }
        public decimal? TareWeightLbs
        {
            get { return _tareWeightLbs; }

            set
            {
                if (_tareWeightLbs == value)
                    return;

                _tareWeightLbs = value;
                NotifyPropertyChanged(nameof(TareWeightLbs));
            }
        }
        public decimal? NetWeightLbs
        {
            get { return _netWeightLbs; }

            set
            {
                if (_netWeightLbs == value)
                    return;

                _netWeightLbs = value;
                NotifyPropertyChanged(nameof(NetWeightLbs));
            }
        }
        public string WeightCertNumber
        {
            get { return _weightCertNumber; }

            set
            {
                if (string.Equals(_weightCertNumber, value, StringComparison.Ordinal))
                    return;

                _weightCertNumber = value;
                NotifyPropertyChanged(nameof(WeightCertNumber));
            }
        }
    }
}
