/*
 * Holds handler report filters: crop year, site, handler and variety ID lists, GFV values and tag
 * filters.
 */
using ZENLARIX.Reporting.Filtering.Filters;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class HandlerFilters
    {
        public int CropYear { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<int> HandlerIDs { get; set; }
        public List<int> VarietyIDs { get; set; }
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; } 
        /// <summary>
        /// Only TagFilters starts non-null, as an empty list.
        /// </summary>
        public List<EntitySelectionTagFilter> TagFilters { get; set; } = new();
    }
}
