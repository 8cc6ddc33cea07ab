namespace ZENLARIX.Models.Write.Invoicing
{
	using System.Collections.Generic;

	using BriteLor.Properties;

	/// <summary>
	/// The <see cref="InvoiceScheme"/> class.
	/// </summary>
	public class InvoiceScheme : EditableModel
	{
		private int id;

		/// <summary>
		/// Gets or sets the ID.
		/// </summary>
		public int ID
		{
			get
			{
				return this.id;
			}

			set
			{
				if (this.id != value)
				{
					this.id = value;
					this.NotifyPropertyChanged(nameof(this.ID));
				}
			}
		}

		private int cropYear;

		/// <summary>
		/// Gets or sets the crop year.
		/// </summary>
		public int CropYear
		{
			get
			{
				return this.cropYear;
			}

			set
			{
				if (this.cropYear != value)
				{
					this.cropYear = value;
					this.NotifyPropertyChanged(nameof(this.CropYear));
				}
			}
		}

		private string description;

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		public string Description
		{
			get
			{
				return this.description;
			}

			set
			{
				if (!string.Equals(this.description, value, System.StringComparison.Ordinal))
				{
					this.description = value;
					this.NotifyPropertyChanged(nameof(this.Description));
				}
			}
		}

		private IEnumerable<int> invoiceItemTypeIDs;

		/// <summary>
		/// Gets or sets the invoice item type IDs.
		/// </summary>
		public IEnumerable<int> InvoiceItemTypeIDs
		{
			get
			{
				return this.invoiceItemTypeIDs;
			}

			set
			{
				// This compares references only; changing the existing sequence in place raises no
				// notice.
				if (!object.Equals(this.invoiceItemTypeIDs, value))
				{
					this.invoiceItemTypeIDs = value;
					this.NotifyPropertyChanged(nameof(this.InvoiceItemTypeIDs));
				}
			}
		}

		/// <inheritdoc />
		protected override ValidationError ValidateModelInternal()
		{
			// No checks of its own: an empty description or an empty ID list passes here.
			return base.ValidateModelInternal();
		}
	}
}
