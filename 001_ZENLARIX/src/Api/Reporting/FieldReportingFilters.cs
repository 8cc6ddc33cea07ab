/*
 * Holds a field report's crop year and a list of GFVFiltrationValue entries, which stays null
 * unless set.
 */
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class FieldReportingFilters
    {
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; }
        public int CropYear { get; set; }
    }
}
