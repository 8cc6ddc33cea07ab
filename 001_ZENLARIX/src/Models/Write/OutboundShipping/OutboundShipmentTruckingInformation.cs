/*
 * Holds the truck assignment for an outbound shipment: carrier, driver, truck, front and rear
 * trailers, site, crop year, optional gross, tare and net weights, and a manual-entry flag.
 * Nullable IDs and weights let unset values be told apart from zero. Setters notify only on real
 * changes. Validation demands the core vehicle IDs and a tare weight within a fixed range before
 * base rules run.
 */
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.OutboundShipping
{
	/// <summary>
	/// An outbound shipment drayage info model
	/// </summary>
	public class OutboundShipmentTruckingInformation : EditableModel
	{
		#region Custom Properties

		private int mID;

		public int ID
		{
			get { return mID; }
			set
			{
				if (mID == value) return;
				mID = value;
				NotifyPropertyChanged("ID");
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

		private int? mCarrierID;

		public int? CarrierID
		{
			get { return mCarrierID; }
			set
			{
				if (mCarrierID == value) return;
				mCarrierID = value;
				NotifyPropertyChanged("CarrierID");
			}
		}

		private int? mDriverID;

		public int? DriverID
		{
			get { return mDriverID; }
			set
			{
				if (mDriverID == value) return;
				mDriverID = value;
				NotifyPropertyChanged("DriverID");
			}
		}

		private int? mTruckID;

		public int? TruckID
		{
			get { return mTruckID; }
			set
			{
				if (mTruckID == value) return;
				mTruckID = value;
				NotifyPropertyChanged("TruckID");
			}
		}

		private int? mFrontTrailerID;

		public int? FrontTrailerID
		{
			get { return mFrontTrailerID; }
			set
			{
				if (mFrontTrailerID == value) return;
				mFrontTrailerID = value;
				NotifyPropertyChanged("FrontTrailerID");
			}
		}

		private int? mRearTrailerID;

		public int? RearTrailerID
		{
			get { return mRearTrailerID; }
			set
			{
				if (mRearTrailerID == value) return;
				mRearTrailerID = value;
				NotifyPropertyChanged("RearTrailerID");
			}
		}

		private int? mSiteID;

		public int? SiteID
		{
			get { return mSiteID; }
			set
			{
				if (mSiteID == value) return;
				mSiteID = value;
				NotifyPropertyChanged("SiteID");
			}
		}

		private decimal? mGrossWeightLbs;

		public decimal? GrossWeightLbs
		{
			get { return mGrossWeightLbs; }
			set
			{
				// Lifted nullable comparison: null to null is no change, and 500.0 equals 500.00,
				// so that assignment raises nothing.
				if (mGrossWeightLbs == value) return;
				mGrossWeightLbs = value;
				NotifyPropertyChanged("GrossWeightLbs");
			}
		}

		private decimal? mTareWeightLbs;

		public decimal? TareWeightLbs
		{
			get { return mTareWeightLbs; }
			set
			{
				if (mTareWeightLbs == value) return;
				mTareWeightLbs = value;
				NotifyPropertyChanged("TareWeightLbs");
			}
		}

		private decimal? mNetWeightLbs;

		public decimal? NetWeightLbs
		{
			get { return mNetWeightLbs; }
			set
			{
				if (mNetWeightLbs == value) return;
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

		#endregion Custom Properties

		#region Other Methods

		/// <summary>
		/// Validate model-specific rules
		/// </summary>
		/// <returns></returns>
		protected override ValidationError ValidateModelInternal()
		{
			// The tare limit is a local value, so changing it means editing this method.
			int MAX_TARE_WEIGHT = 80000;

			// Only null fails, so a zero ID passes. Rear trailer and site are optional and never
			// checked.
			if (CarrierID == null || DriverID == null || TruckID == null || FrontTrailerID == null)
			{
				return new ValidationError(Strings.ErrorMissingRequiredInput);
			}

			// The range is inclusive: 0 and 80000 pass, while -1 and 80000.5 fail, and a missing
			// tare fails too. Gross and net weights are not validated here.
			if (TareWeightLbs == null || TareWeightLbs < 0 || TareWeightLbs > MAX_TARE_WEIGHT)
			{
				return new ValidationError(Strings.ErrorInvalidWeight);
			}

			return base.ValidateModelInternal();
		}

		#endregion Other Methods
	}
}
