/*
 * One delivered load for the processing details report, with field, variety, net weight, trailer
 * numbers, handler and status.
 */
namespace ZENLARIX.Reporting.Models.ProcessingDetailsReport
{
    using System;

    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class Load
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        public string FieldName { get; set; }
        public int StaticVarietyID { get; set; }
        public string VarietyDescription { get; set; }
        public DateTimeOffset DeliveryDateTime { get; set; }
        public string LoadIdentifier { get; set; }
        public decimal NetWeightLbs { get; set; }
        public string ReceivingFrontTrailerMarkedNumber { get; set; }
        public string ReceivingRearTrailerMarkedNumber { get; set; }
        /// <summary>
        /// A null, empty or whitespace rear number shows only the front, e.g. "T12"; otherwise both
        /// are joined as "T12 - T34". A null front with a rear present yields " - T34".
        /// </summary>
        public string ReceivingTrailerDescription => string.IsNullOrWhiteSpace(this.ReceivingRearTrailerMarkedNumber) ? this.ReceivingFrontTrailerMarkedNumber : this.ReceivingFrontTrailerMarkedNumber + " - " + this.ReceivingRearTrailerMarkedNumber;
        public string HandlerName { get; set; }
        public string LoadStatusDescription { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
