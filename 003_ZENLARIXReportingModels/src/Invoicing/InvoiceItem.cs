/*
 * Flat record for one invoice line on a printed invoice, repeating the invoice header, grower and
 * billable-entity address blocks on every item. Quantity, rate and amount each come as a label, a
 * formula text, a format string and a value. The three derived format properties wrap each format
 * string into a composite format that the report applies to the matching value.
 */
namespace ZENLARIX.Reporting.Models.Invoicing
{
    using System;

    public class InvoiceItem
    {
        public int InvoiceID { get; set; }

        public int CropYear { get; set; }

        public SharedReportHeaderInformation HeaderInformation { get; set; }

        public int InvoiceSchemeID { get; set; }

        public string InvoiceSchemeDescription { get; set; }

        public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// Nullable, so an invoice can have no through date while InvoiceDate is a plain DateTime.
        /// </summary>
        public DateTime? InvoiceThroughDate { get; set; }

        public int GrowerIdentificationID { get; set; }

        public string GrowerName { get; set; }

        public String GrowerStreetAddressLine1 { get; set; }

        public String GrowerStreetAddressLine2 { get; set; }

        public String GrowerCityStateZip { get; set; }

        public int BillableEntityIdentificationID { get; set; }

        public String BillableEntityName { get; set; }

        public String BillableEntityStreetAddressLine1 { get; set; }

        public String BillableEntityStreetAddressLine2 { get; set; }

        public String BillableEntityCityStateZip { get; set; }

        public decimal TotalInvoiceAmount { get; set; }

        public string InvoiceItemTypeTitle { get; set; }

        public string DataSourceDescription { get; set; }

        public String DateLabel { get; set; }

        public DateTimeOffset Date { get; set; }

        public String EntiyIdentifierLabel { get; set; }

        public String EntityIdentifier { get; set; }

        public String QuantityLabel { get; set; }

        public String QuantityFormula { get; set; }

        public String QuantityFormat { get; set; }

        /// <summary>
        /// Concatenates the raw format text, so a QuantityFormat of "N3" yields "{0:N3}", ready to
        /// use as a composite format for QuantityValue.
        /// </summary>
        public string TelerikQuantityFormat
        {
            get
            {
                return "{0:" + QuantityFormat + "}";
            }
        }

        public decimal QuantityValue { get; set; }

        public string RateLabel { get; set; }

        public string RateFormula { get; set; }

        public decimal? TieredRateInformationValue { get; set; }

        public String RateFormat { get; set; }

        public string TelerikRateFormat
        {
            get
            {
                // Same wrapping as TelerikQuantityFormat, applied to RateFormat for RateValue.
                return "{0:" + RateFormat + "}";
            }
        }

        public decimal RateValue { get; set; }

        public string AmountLabel { get; set; }

        public String AmountFormula { get; set; }

        public String AmountFormat { get; set; }

        public string TelerikAmountFormat
        {
            get
            {
                // Same wrapping again, applied to AmountFormat for AmountValue.
                return "{0:" + AmountFormat + "}";
            }
        }

        public decimal AmountValue { get; set; }
    }
}
