namespace ZENLARIX.Models.Write.Invoicing
{
	using System;

	/// <summary>
	/// The <see cref="AdditionalInvoiceDetails"/> class.
	/// </summary>
	public class AdditionalInvoiceDetails
	{
		/// <summary>
		/// Gets or sets the invoice date.
		/// </summary>
		public DateTime InvoiceDate { get; set; }

		/// <summary>
		/// Gets or sets the invoice through date.
		/// </summary>
		public DateTime? InvoiceThroughDate { get; set; }
	}
}
