/*
 * Describes one load assigned to a tank, with grower, field, variety and plant text and loading
 * start and end times for reporting duration.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ZENLARIX.Reporting.Models
{
    public class TankAssignmentModel
    {
        public int ID { get; set; }
        public int GrowerID { get; set; }
        public string GrowerName { get; set; }
        public int FieldID { get; set; }
        public string FieldName { get; set; }
        public int StaticVarietyID { get; set; }
        public string StaticVarietyDescription { get; set; }
        public string TankDescription { get; set; }
        public int LoadID { get; set; }
        public decimal NetWeightLbs { get; set; }
        public DateTimeOffset LoadingStartDTS { get; set; }
        public DateTimeOffset? LoadingEndDTS { get; set; }
        /// <summary>
        /// With no end time the load is timed to the current clock, so the value grows on each
        /// read; e.g. start 10:00 read at 10:45 gives 45 minutes.
        /// </summary>
        public TimeSpan TotalLoadTime => TimeSpan.FromSeconds(((LoadingEndDTS ?? DateTimeOffset.Now) - LoadingStartDTS).TotalSeconds);
        /// <summary>
        /// The cast truncates, so 45.9 minutes reports as 45.
        /// </summary>
        public int LoadTimeMinutes => (int)TotalLoadTime.TotalMinutes;
        public string FromStockpileLocation { get; set; }
        public int PlantID { get; set; }
        public string PlantDescription { get; set; }
    }
}
