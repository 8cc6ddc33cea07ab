/*
 * Holds a dirt weight in pounds with a load ID and crop year. Each setter raises a
 * property-changed notification only when it receives a different value, and validation rejects
 * negative weights.
 */
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.Loads
{
	/// <summary>
	/// Load dirt weight model
	/// </summary>
	public class DirtWeight : EditableModel
	{
		#region Custom Properties
		private int mLoadID;

		public int LoadID
		{
			get { return mLoadID; }
			set
			{
				if (mLoadID == value) return;
				mLoadID = value;
				NotifyPropertyChanged("LoadID");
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

		private decimal mDirtWeightLbs;

		public decimal DirtWeightLbs
		{
			get { return mDirtWeightLbs; }
			set
			{
				if (mDirtWeightLbs == value) return;
				mDirtWeightLbs = value;
				NotifyPropertyChanged("DirtWeightLbs");
			}
		}
		#endregion Custom Properties

		#region Overridden Methods

		/// <summary>
		/// Validate the model
		/// </summary>
		/// <returns></returns>
		protected override ValidationError ValidateModelInternal()
		{
			// Zero passes, so 0 lbs is valid while -0.5 fails. When valid it returns null directly
			// and does not call the base validation.
			if (DirtWeightLbs < 0){
				return new ValidationError(Strings.ErrorInvalidWeight);
			}
			return null;
		}

		#endregion
	}
}
