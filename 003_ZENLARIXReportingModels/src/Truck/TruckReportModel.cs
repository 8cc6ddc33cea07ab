/*
 * Summarizes a truck for reports in the same shape as the trailer model: owner, tare data,
 * direction flags and identifiers.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZENLARIX.Reporting.Models.Truck
{
    public class TruckReportModel
    {
        public int ID { get; set; }

        public string Owner { get; set; }

        public decimal? TareWeight { get;  set; }

        public DateTimeOffset TruckCreatedDate { get; set; }

        /// <summary>
        /// Check to see if Truck has been tared first.
        /// </summary>
        public DateTimeOffset? TareDate { get;  set; }
        public bool Incoming { get; set; }
        public bool Outgoing { get; set; }
        /// <summary>
        /// A tare weight without a date, or a date without a weight, still reports No Tares.
        /// </summary>
        public bool HasBeenTared => TareWeight != null && TareDate != null;

        public string TareStatus { 
            get { return HasBeenTared ? "Tared" : "No Tares"; }
        }

        public string VehicleIdentifier { get; set; }
        public string AlternateVehicleIdentifier { get; set; }
    }
}
