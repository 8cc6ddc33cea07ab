/*
 * Describes one planting that has not been imported, with its variety, optional date and acreage,
 * and status flags.
 */
using System;

namespace ZENLARIX.Reporting.Models.FieldWithPlantingsImportStatusReport
{
    public class Planting
    {
        public int LegacyPlantingID { get; set; }

        public int StaticVarietyID { get; set; }

        public string StaticVarietyDescription { get; set; }

        /// <summary>
        /// Null when no planting date is recorded.
        /// </summary>
        public DateTime? PlantingDate { get; set; }

        public decimal? TotalAcres { get; set; }

        public bool IsMature { get; set; }

        public bool IsDisabled { get; set; }

        public bool HasUnimportedVariety { get; set; }

        public bool HasPrimaryVariety { get; set; }
    }
}
