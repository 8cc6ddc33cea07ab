using Telerik.Reporting;

namespace ZENLARIX.Reporting.Invoicing.Invoice
{
    /// <summary>
    /// An invoice, printed as a print job: the handler sets the report's DataSource to a list of
    /// InvoiceItem rows.
    /// </summary>
    public class InvoiceReport : Report;
}
