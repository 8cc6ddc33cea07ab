/*
 * Holds an invoice report's optional crop year and invoice IDs.
 */
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class InvoiceReportingFilters
    {
        public int? CropYear { get; set; }
        public List<int> InvoiceIDs { get; set; }
    }
}
