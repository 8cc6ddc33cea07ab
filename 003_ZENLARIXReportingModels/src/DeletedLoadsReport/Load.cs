/*
 * Describes one deleted delivery load for the deleted-loads report, with who deleted it, when and
 * why, plus two display values derived from its fields.
 */
using System;

namespace ZENLARIX.Reporting.Models.DeletedLoadsReport
{
    public class Load
    {
        public int ID { get; set; }

        public int GrowerID { get; set; }

        public string GrowerName { get; set; }

        public int FieldID { get; set; }

        public string FieldName { get; set; }

        public int StaticVarietyID { get; set; }

        public string VarietyDescription { get; set; }

        public int? HandlerID { get; set; }

        public string HandlerName { get; set; }

        public string LoadIdentifier { get; set; }

        public DateTimeOffset DeliveryDate { get; set; }

        public string WeightCertNumber { get; set; }

        public bool IsSplitLoad { get; set; }

        /// <summary>
        /// A split load counts as half, so summing LoadCount over two halves of one split gives 1.
        /// </summary>
        public decimal LoadCount => IsSplitLoad ? 0.5M : 1;

        public decimal? NetWeightLbs { get; set; }

        public DateTimeOffset? DeletedDTS { get; set; }

        public string DeletionUserName { get; set; }

        public string DeleteReason { get; set; }

        public string DeleteReasonDetails { get; set; }

        /// <summary>
        /// Appends " - " and the details only when details are non-blank, for example "Duplicate -
        /// entered twice".
        /// </summary>
        public string DeleteReasonDisplayString => DeleteReason + (string.IsNullOrWhiteSpace(DeleteReasonDetails) ? string.Empty : " - " + DeleteReasonDetails);
    }
}
