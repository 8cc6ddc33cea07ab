namespace ZENLARIX.Models.Write.Invoicing
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using BriteLor.Properties;
	using ZENLARIX.Models.Read.Invoicing;

	/// <summary>
	/// The <see cref="Invoice"/> class.
	/// </summary>
	public class Invoice : EditableModel
	{
		private int growerID;

		/// <summary>
		/// Gets or sets the grower ID.
		/// </summary>
		public int GrowerID
		{
			get
			{
				return this.growerID;
			}

			set
			{
				if (this.growerID != value)
				{
					this.growerID = value;
					this.NotifyPropertyChanged(nameof(this.GrowerID));
				}
			}
		}

		private int growerInformationID;

		/// <summary>
		/// Gets or sets the grower information ID.
		/// </summary>
		public int GrowerInformationID
		{
			get
			{
				return this.growerInformationID;
			}

			set
			{
				if (this.growerInformationID != value)
				{
					this.growerInformationID = value;
					this.NotifyPropertyChanged(nameof(this.GrowerInformationID));
				}
			}
		}

		private int billableEntityIdentificationID;

		/// <summary>
		/// Gets or sets the billable entity identification ID.
		/// </summary>
		public int BillableEntityIdentificationID
		{
			get
			{
				return this.billableEntityIdentificationID;
			}

			set
			{
				if (this.billableEntityIdentificationID != value)
				{
					this.billableEntityIdentificationID = value;
					this.NotifyPropertyChanged(nameof(this.BillableEntityIdentificationID));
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

		private int invoiceSchemeID;

		/// <summary>
		/// Gets or sets the invoice scheme ID.
		/// </summary>
		public int InvoiceSchemeID
		{
			get
			{
				return this.invoiceSchemeID;
			}

			set
			{
				if (this.invoiceSchemeID != value)
				{
					this.invoiceSchemeID = value;
					this.NotifyPropertyChanged(nameof(this.InvoiceSchemeID));
				}
			}
		}

		private IEnumerable<BillableInvoiceItem> billableInvoiceItems;

		/// <summary>
		/// Gets or sets the billable invoice items.
		/// </summary>
		public IEnumerable<BillableInvoiceItem> BillableInvoiceItems
		{
			get
			{
				return this.billableInvoiceItems;
			}

			set
			{
				// This compares references only: assigning a new sequence with the same items
				// still raises a notice, while changing the existing collection in place raises
				// none.
				if (!object.Equals(this.billableInvoiceItems, value))
				{
					this.billableInvoiceItems = value;
					this.NotifyPropertyChanged(nameof(this.BillableInvoiceItems));
				}
			}
		}

		private DateTime invoiceDate;

		/// <summary>
		/// Gets or sets the invoice date.
		/// </summary>
		public DateTime InvoiceDate
		{
			get
			{
				return this.invoiceDate;
			}

			set
			{
				// Plain DateTime equality compares ticks and ignores Kind, so the same clock time
				// with a different Kind raises no notice.
				if (!DateTime.Equals(this.invoiceDate, value))
				{
					this.invoiceDate = value;
					this.NotifyPropertyChanged(nameof(this.InvoiceDate));
				}
			}
		}

		private DateTime? invoiceThroughDate;

		/// <summary>
		/// Gets or sets the invoice through date.
		/// </summary>
		public DateTime? InvoiceThroughDate
		{
			get
			{
				return this.invoiceThroughDate;
			}

			set
			{
				// Null means no through date; going between null and a value always counts as a
				// change.
				if (!Nullable.Equals(this.invoiceThroughDate, value))
				{
					this.invoiceThroughDate = value;
					this.NotifyPropertyChanged(nameof(this.InvoiceThroughDate));
				}
			}
		}

		/// <inheritdoc />
		protected override ValidationError ValidateModelInternal()
		{
			// Items that were never assigned count as an empty selection. The sequence is also
			// enumerated in full here just to test for emptiness.
			if (this.BillableInvoiceItems == null || this.BillableInvoiceItems.Count() == 0)
			{
				// An invoice needs at least one billable item before the base checks run.
				return new ValidationError(Strings.ErrorInvalidInvoiceSelection);
			}

			return base.ValidateModelInternal();
		}
	}
}
