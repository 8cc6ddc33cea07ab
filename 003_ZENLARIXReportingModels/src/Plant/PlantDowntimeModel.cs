/*
 * One downtime entry for a plant or location, with its reason and notes, exposing the optional
 * Duration as plain seconds for totals.
 */
namespace ZENLARIX.Reporting.Models.Plant
{
    using System;

    public class PlantDowntimeModel
    {
        public int DowntimeID { get; set; }
        public int PlantID { get; set; }
        public string PlantName { get; set; }
        public int LocationID { get; set; }
        public string LocationDescription { get; set; }
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset? EndDate { get; set; }
        public TimeSpan? Duration { get; set; }
        /// <summary>
        /// A null Duration counts as 0 seconds, so sums over this never meet a null; 1 h 30 min
        /// gives 5400.
        /// </summary>
        public double DowntimeTotalSeconds => this.Duration == null ? 0 : this.Duration.Value.TotalSeconds;

        public bool IsPlant { get; set; }
        public int ReasonID { get; set; }
        public string ReasonDescription { get; set; }
        public string Notes { get; set; }
    }
}
