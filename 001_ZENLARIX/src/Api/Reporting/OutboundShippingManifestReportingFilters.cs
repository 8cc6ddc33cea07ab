/*
 * Holds outbound shipping manifest report filters: crop year, site, scale and handler IDs, date
 * ranges, GFV values, static variety IDs, optional product type, hash status and tag filters.
 */
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class OutboundShippingManifestReportingFilters
    {
        public int CropYear { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<int> ScaleIDs { get; set; }
        public List<int> HandlerIDs { get; set; }
        public List<Utilities.DateRange> DateRanges { get; set; }
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; }
        public List<int> StaticVarietyIDs { get; set; }
        /// <summary>
        /// Nullable, so leaving it unset is distinct from choosing any ProductType.
        /// </summary>
        public ProductType? ProductType { get; set; }
        /// <summary>
        /// Defaults to HashStatus.All when not assigned.
        /// </summary>
        public HashStatus HashStatus { get; set; } = HashStatus.All;
        public List<EntitySelectionTagFilter> TagFilters { get; set; } = new();
    }
}
