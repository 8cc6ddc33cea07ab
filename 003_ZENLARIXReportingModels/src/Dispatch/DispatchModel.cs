/*
 * Represents one truck dispatch and its progress toward becoming a received load. Status and
 * FilterStatus apply the same precedence to three fields; FilterStatus gives shorter values suited
 * to grouping or filtering.
 */
using System;

namespace ZENLARIX.Reporting.Models.Dispatch
{
    public class DispatchModel
    {
        public string DispatchGrowerName { get; set; }

        public string LoadGrowerName { get; set; }

        public string DriverName { get; set; }

        public string CarrierName { get; set; }

        public DateTimeOffset? DispatchDateTime { get; set; }

        public string FrontTrailerMarkedNumber { get; set; }

        public string RearTrailerMarkedNumber { get; set; }

        /// <summary>
        /// The separator appears only when both marks are non-null. An empty string still counts as
        /// present, so "" and "R1" give " - R1".
        /// </summary>
        public string TrailerMarks => (FrontTrailerMarkedNumber ?? "") + ((FrontTrailerMarkedNumber != null && RearTrailerMarkedNumber != null) ? " - " : "") + (RearTrailerMarkedNumber ?? "");
        
        public string DispatchTruckMarkedNumber { get; set; }

        public DateTimeOffset? ReceivedDTS { get; set; }

        public int? LoadOriginID { get; set; }

        public int? PreEntryID { get; set; }

        /// <summary>
        /// LoadOriginID wins, then PreEntryID, then ReceivedDTS. PreEntryID 7 with no LoadOriginID
        /// gives "Assigned Pre-Entry # 7". Having only ReceivedDTS gives "Unused", and having none
        /// of the three gives "Pending".
        /// </summary>
        public string Status => LoadOriginID == null ? PreEntryID == null ? ReceivedDTS == null ? "Pending" : "Unused" : "Assigned Pre-Entry # " + PreEntryID : "Received (Load# " + LoadOriginID + ")";

        public string FilterStatus => LoadOriginID == null ? PreEntryID == null ? ReceivedDTS == null ? "Pending" : "Unused" : "Pre-Entry" : "Received";
    }
}
