namespace ZENLARIX.Models.Write.Invoicing
{
	/// <summary>
	/// The <see cref="RateInformation"/> class.
	/// </summary>
	public class RateInformation : BaseModel
	{
		private string _label;

		/// <summary>
		/// Gets or sets the label.
		/// </summary>
		public string Label
		{
			get
			{
				return this._label;
			}

			set
			{
				// Validation of an invoice item type requires the label and the format; this type
				// has no formula.
				if (!string.Equals(this._label, value, System.StringComparison.Ordinal))
				{
					this._label = value;
					this.NotifyPropertyChanged(nameof(this.Label));
				}
			}
		}

		private string _format;

		/// <summary>
		/// Gets or sets the format.
		/// </summary>
		public string Format
		{
			get
			{
				return this._format;
			}

			set
			{
				if (!string.Equals(this._format, value, System.StringComparison.Ordinal))
				{
					this._format = value;
					this.NotifyPropertyChanged(nameof(this.Format));
				}
			}
		}
	}
}
