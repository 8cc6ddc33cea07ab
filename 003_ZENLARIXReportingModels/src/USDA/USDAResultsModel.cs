/*
 * Holds one USDA grading result for a delivery: grower, handler, field and variety data, component
 * weights, and percentages derived from the delivery weight.
 */
using System;

namespace ZENLARIX.Reporting.Models.USDA
{
    public class USDAResultsModel
    {
        public int ID { get; set; }
        public int GrowerID { get; set; }
        public string GrowerName { get; set; }
        public int HandlerID { get; set; }
        public string HandlerName { get; set; }
        public int FieldID { get; set; }
        public string FieldName { get; set; }
        public int VarietyID { get; set; }
        public int ProductTypeID { get; set; }
        public string VarietyDescription { get; set; }
        public decimal USDADeliveryWeight { get; set; }
        public decimal USDAMeatWeight { get; set; }
        public decimal ForeignMaterialWeight { get; set; }
        public decimal InedibleKernelsWeight { get;  set; }
        public decimal OtherWeight { get;   set; }
        public decimal ExcessiveMoistureWeight { get;   set; }
        public decimal EdibleKernelWeight { get;   set; }
        public decimal? TotalKernels { get; set; }
        /// <summary>
        /// Only ProductTypeID 2 returns TotalKernels; every other type gives 0, and type 2 with
        /// null TotalKernels gives null.
        /// </summary>
        public decimal? InshellCrackOut => this.ProductTypeID == 2 ? TotalKernels : 0;
        public decimal? ChippedScratchedPercent { get;   set; }
        /// <summary>
        /// A null percent adds 0 to both numerator and denominator. For example, 0.05 on 40,000
        /// gives 2,000 over 40,000, and summing both over rows then dividing yields a
        /// delivery-weighted percentage.
        /// </summary>
        public decimal? ChippedScratchedNumerator => (ChippedScratchedPercent ?? 0) * USDADeliveryWeight;
        public decimal? ChippedScratchedDenominator => ChippedScratchedPercent == null ? 0 : USDADeliveryWeight;
        /// <summary>
        /// A fraction of the delivery weight, e.g. 800 over 40,000 gives 0.02; a zero delivery
        /// weight throws DivideByZeroException.
        /// </summary>
        public decimal ForeignMaterialPercent => ForeignMaterialWeight / USDADeliveryWeight;
        public decimal InedibleKernelsPercent => InedibleKernelsWeight / USDADeliveryWeight;
        public decimal OtherPercent => OtherWeight / USDADeliveryWeight;
        public decimal ExcessiveMoisturePercent => ExcessiveMoistureWeight / USDADeliveryWeight;
        public decimal EdibleKernelPercent => EdibleKernelWeight / USDADeliveryWeight;
        public DateTimeOffset DTS { get; set; }
    }
}
