namespace ZENLARIX.Models.Write.Invoicing
{
	/// <summary>
	/// The <see cref="EntityIdentifierInformation"/> class.
	/// </summary>
	public class EntityIdentifierInformation : BaseModel
	{
		private string label;

		/// <summary>
		/// Gets or sets the label.
		/// </summary>
		public string Label
		{
			get
			{
				return this.label;
			}

			set
			{
				// Validation of an invoice item type requires both the label and the formula; this
				// type has no format.
				if (!string.Equals(this.label, value, System.StringComparison.Ordinal))
				{
					this.label = value;
					this.NotifyPropertyChanged(nameof(this.Label));
				}
			}
		}

		private string formula;

		/// <summary>
		/// Gets or sets the formula.
		/// </summary>
		public string Formula
		{
			get
			{
				return this.formula;
			}

			set
			{
				// An empty or whitespace formula fails validation of the owning item type.
				if (!string.Equals(this.formula, value, System.StringComparison.Ordinal))
				{
					this.formula = value;
					this.NotifyPropertyChanged(nameof(this.Formula));
				}
			}
		}
	}
}
