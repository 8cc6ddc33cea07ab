namespace ZENLARIX.Models.Write.Invoicing
{
	/// <summary>
	/// The <see cref="FlatRateInformation"/> class.
	/// </summary>
	public class FlatRateInformation : BaseModel
	{
		private decimal _rate;

		/// <summary>
		/// Gets or sets the rate.
		/// </summary>
		public decimal Rate
		{
			get
			{
				return this._rate;
			}

			set
			{
				// Decimal equality ignores trailing zeros, so 1.50 replacing 1.5 raises no notice.
				// A flat rate of zero is accepted by validation.
				if (!decimal.Equals(this._rate, value))
				{
					this._rate = value;
					this.NotifyPropertyChanged(nameof(this.Rate));
				}
			}
		}
	}
}
