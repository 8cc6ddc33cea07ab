/*
 * One produced inventory bin for the processing details report, with its meat and inshell weights
 * and handler details.
 */
namespace ZENLARIX.Reporting.Models.ProcessingDetailsReport
{
    using System;

    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class Inventory
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        public string DisplayID { get; set; }
        public int StaticVarietyID { get; set; }
        public int ProductTypeID { get; set; }
        public string ProductTypeDescription { get; set; }
        public DateTimeOffset ProductionDTS { get; set; }
        /// <summary>
        /// Kernel meat plus the meat inside inshell product, with the inshell weight itself left
        /// out: 300 + 120 = 420 whatever InshellWeightLbs holds.
        /// </summary>
        public decimal TotalMeatWeightLbs => this.MeatWeightLbs + this.InshellMeatWeightLbs;
        public decimal MeatWeightLbs { get; set; }
        public decimal InshellWeightLbs { get; set; }
        public decimal InshellMeatWeightLbs { get; set; }
        public string HandlerName { get; set; }
        public string HandlerBinID { get; set; }
        public string ContractNumber { get; set; }
    }
}
