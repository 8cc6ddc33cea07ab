/*
 * Summarizes a trailer for reports: owner, tare weight and date, incoming and outgoing flags, and
 * vehicle identifiers.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZENLARIX.Reporting.Models.Trailers
{
    public class TrailerReportModel
    {
        public int ID { get; set; }

        public string Owner { get; set; }

        public decimal? TareWeight { get; set; }

        public DateTimeOffset TrailerCreatedDate { get; set; }

        /// <summary>
        /// When the trailer was last tared; null if never tared.
        /// </summary>
        public DateTimeOffset? TareDate { get; set; }
        public bool Incoming { get; set; }
        public bool Outgoing { get; set; }
        /// <summary>
        /// Needs both tare weight and tare date; either one alone counts as not tared, and
        /// TareStatus reports "No Tares".
        /// </summary>
        public bool HasBeenTared => TareWeight != null && TareDate != null;

        public string TareStatus
        {
            get { return HasBeenTared ? "Tared" : "No Tares"; }
        }

        public string VehicleIdentifier { get; set; }
        public string AlternateVehicleIdentifier { get; set; }
    }
}
