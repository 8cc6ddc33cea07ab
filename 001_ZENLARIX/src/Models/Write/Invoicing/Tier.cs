namespace ZENLARIX.Models.Write.Invoicing
{
	/// <summary>
	/// The <see cref="Tier"/> class.
	/// </summary>
	public class Tier : BaseModel
	{
		private double _minimumValue;

		/// <summary>
		/// Gets or sets the minimum value.
		/// </summary>
		public double MinimumValue
		{
			get
			{
				return this._minimumValue;
			}

			set
			{
				// Exact double comparison: a value that differs only by rounding still counts as a
				// change. Nothing here requires the minimum to be no greater than the maximum.
				if (this._minimumValue != value)
				{
					this._minimumValue = value;
					this.NotifyPropertyChanged(nameof(this.MinimumValue));
				}
			}
		}

		private double _maximumValue;

		/// <summary>
		/// Gets or sets the maximum value.
		/// </summary>
		public double MaximumValue
		{
			get
			{
				return this._maximumValue;
			}

			set
			{
				// Whether a bound is inclusive is not decided here.
				if (this._maximumValue != value)
				{
					this._maximumValue = value;
					this.NotifyPropertyChanged(nameof(this.MaximumValue));
				}
			}
		}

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
				// Decimal equality ignores trailing zeros, so 2.0 replacing 2 raises no notice.
				if (!decimal.Equals(this._rate, value))
				{
					this._rate = value;
					this.NotifyPropertyChanged(nameof(this.Rate));
				}
			}
		}
	}
}
