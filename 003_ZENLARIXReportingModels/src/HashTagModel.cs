/*
 * Holds one hash tag's handler, variety, product, weight and QR code values plus a sequence of
 * origin run IDs. OriginRuns turns that sequence into text on each read, so OriginRunIDs must be
 * assigned first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace ZENLARIX.Reporting.Models
{
    public class HashTagModel
    {
        public int ID { get; set; }
        public string DisplayID { get; set; }
        public int? StaticHandlerID { get; set; }
        public bool IsLANSALIXHandler { get; set; }
        public int? LogitagID { get; set; }
        public string HandlerName { get; set; }
        public string HandlerBinID { get; set; }
        public string VarietyDescription { get; set; }
        public string ProductTypeDescription { get; set; }
        public int FarmingType { get; set; }

        public IEnumerable<int> OriginRunIDs { get; set; }
        /// <summary>
        /// IDs in sequence order joined by commas with no spaces: {12, 7, 30} gives "12,7,30". An
        /// empty sequence gives an empty string, and a null one makes Select throw.
        /// </summary>
        public string OriginRuns => string.Join(",", OriginRunIDs.Select(x => x.ToString()).ToList());

        public DateTimeOffset? ProductionDTS { get; set; }
        public string InventoryContainerTypeDescription { get; set; }
        public int CropYear { get; set; }
        public decimal GrossWeightLbs { get; set; }
        public decimal TareWeightLbs { get; set; }
        public decimal NetWeightLbs { get; set; }
        public string QRCodeValue { get; set; }
    }
}
