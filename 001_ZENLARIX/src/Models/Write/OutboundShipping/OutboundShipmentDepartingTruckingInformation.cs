/*
 * Holds the weighing data recorded as a truck leaves with an outbound shipment: carrier, driver,
 * truck, gross and net weights, a weight certificate number, an optional departing scale and a
 * manual-entry flag. It links to a trucking information record by ID. Setters raise a
 * property-changed notification only when the value really changes. Validation checks the required
 * IDs, the trucking link, the weights and the certificate in a fixed order, returns the first
 * failure, and otherwise falls back to base rules.
 */
using BriteLor.Properties;
using System;

namespace ZENLARIX.Models.Write.OutboundShipping
{
	/// <summary>
	/// An outbound shipment departing trucking info model
	/// </summary>
	public class OutboundShipmentDepartingTruckingInformation : EditableModel
	{
		#region Constructors

		public OutboundShipmentDepartingTruckingInformation() { }

		#endregion

		#region Custom Properties

		private int mOutboundShipmentTruckingInformationID;

		public int OutboundShipmentTruckingInformationID
		{
			get { return mOutboundShipmentTruckingInformationID; }
			set
			{
				if (mOutboundShipmentTruckingInformationID == value) return;
				mOutboundShipmentTruckingInformationID = value;
				NotifyPropertyChanged("OutboundShipmentTruckingInformationID");
			}
		}



		private int mCropYear;

		public int CropYear
		{
			get { return mCropYear; }
			set
			{
				if (mCropYear == value) return;
				mCropYear = value;
				NotifyPropertyChanged("CropYear");
			}
		}


		private int mCarrierID;

		public int CarrierID
		{
			get { return mCarrierID; }
			set
			{
				if (mCarrierID == value) return;
				mCarrierID = value;
				NotifyPropertyChanged("CarrierID");
			}
		}

		private int mDriverID;

		public int DriverID
		{
			get { return mDriverID; }
			set
			{
				if (mDriverID == value) return;
				mDriverID = value;
				NotifyPropertyChanged("DriverID");
			}
		}

		private int mTruckID;

		public int TruckID
		{
			get { return mTruckID; }
			set
			{
				if (mTruckID == value) return;
				mTruckID = value;
				NotifyPropertyChanged("TruckID");
			}
		}
		private decimal mGrossWeightLbs;

		/// <summary>
		/// the gross weight of the load in lbs.
		/// </summary>
		public decimal GrossWeightLbs
		{
			get { return mGrossWeightLbs; }
			set
			{
				// Decimal equality ignores scale, so setting 1200.00 after 1200.0 keeps the stored
				// value and raises nothing.
				if (mGrossWeightLbs.Equals(value)) return;
				mGrossWeightLbs = value;
				NotifyPropertyChanged("GrossWeightLbs");
			}
		}


		private decimal mNetWeightLbs;

		/// <summary>
		/// the net weight of the load in lbs.
		/// </summary>
		public decimal NetWeightLbs
		{
			get { return mNetWeightLbs; }
			set
			{
				if (mNetWeightLbs.Equals(value)) return;
				mNetWeightLbs = value;
				NotifyPropertyChanged("NetWeightLbs");
			}
		}

		private bool mIsManualWeightEntry;

		public bool IsManualWeightEntry
		{
			get { return mIsManualWeightEntry; }
			set
			{
				if (mIsManualWeightEntry == value) return;
				mIsManualWeightEntry = value;
				NotifyPropertyChanged("IsManualWeightEntry");
			}
		}

		private string mWeightCertNumber;

		public string WeightCertNumber
		{
			get { return mWeightCertNumber; }
			set
			{
				if (mWeightCertNumber == value) return;
				mWeightCertNumber = value;
				NotifyPropertyChanged("WeightCertNumber");
			}
		}
		private int? mDepartingScaleID;

		public int? DepartingScaleID
		{
			get { return mDepartingScaleID; }
			set
			{
				if (mDepartingScaleID == value) return;
				mDepartingScaleID = value;
				NotifyPropertyChanged("DepartingScaleID");
			}
		}

		#endregion
		#region Other Methods

		protected override ValidationError ValidateModelInternal()
		{
			// These IDs are non-nullable ints, so a zero value is what fails the check.
			if (CarrierID == 0 || DriverID == 0 || TruckID == 0)
			{
				return new ValidationError(Strings.ErrorMissingRequiredInput);
			}

			// This runs after the required-ID check, so a record missing both a carrier and the
			// trucking link reports missing input rather than the trucking error.
			if (OutboundShipmentTruckingInformationID == 0)
			{
				return new ValidationError(Strings.ErrorShipmentNotAssignedToATruck);
			}

			// Gross weight must be strictly positive while net weight may be zero, so a gross of 0
			// fails but a net of 0 passes.
			if (GrossWeightLbs <= 0)
			{
				return new ValidationError(Strings.ErrorInvalidWeight);
			}

			if (NetWeightLbs < 0)
			{
				return new ValidationError(Strings.ErrorNetWeightInvalid);
			}

			// The certificate number is required. Whitespace alone counts as missing and gives the
			// same error as the missing IDs.
			if (string.IsNullOrWhiteSpace(WeightCertNumber))
			{
				return new ValidationError(Strings.ErrorMissingRequiredInput);
			}

			return base.ValidateModelInternal();
		}

		#endregion
	}
}
