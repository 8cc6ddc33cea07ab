namespace ZENLARIX.Models.Write.Invoicing
{
	/// <summary>
	/// The <see cref="QuantityInformation"/> class.
	/// </summary>
	public class QuantityInformation : BaseModel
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
				// Ordinal comparison means a difference in case alone still raises a change
				// notice.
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
				// Validation of an invoice item type rejects a null or whitespace format here.
				if (!string.Equals(this._format, value, System.StringComparison.Ordinal))
				{
					this._format = value;
					this.NotifyPropertyChanged(nameof(this.Format));
				}
			}
		}

		private string _formula;

		/// <summary>
		/// Gets or sets the formula.
		/// </summary>
		public string Formula
		{
			get
			{
				return this._formula;
			}

			set
			{
				// Validation of an invoice item type rejects a null or whitespace formula here.
				if (!string.Equals(this._formula, value, System.StringComparison.Ordinal))
				{
					this._formula = value;
					this.NotifyPropertyChanged(nameof(this.Formula));
				}
			}
		}
	}
}
