/*
 * Groups a grower's field and variety with its delivered loads and resulting inventory, and
 * derives total weights and turnout ratios from them on every read. Loads give the field weight
 * that divides each meat or inshell total taken from Inventories. Both sequences must be non-null,
 * since Sum throws on a null source.
 */
namespace ZENLARIX.Reporting.Models.ProcessingDetailsReport
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class ProcessingDetails
    {
        public int GrowerID { get; set; }
        public string GrowerName { get; set; }
        public int FieldID { get; set; }
        public string FieldName { get; set; }
        public int StaticVarietyID { get; set; }
        public string VarietyDescription { get; set; }
        public IEnumerable<Load> Loads { get; set; }
        public IEnumerable<Inventory> Inventories { get; set; }


        public decimal FieldWeightLbs => this.Loads.Sum(load => load.NetWeightLbs);
        public decimal TotalKernelWeightLbs => this.Inventories.Sum(inv => inv.MeatWeightLbs);
        public decimal TotalInshellWeightLbs => this.Inventories.Sum(inv => inv.InshellWeightLbs);
        public decimal TotalInshellMeatWeightLbs => this.Inventories.Sum(inv => inv.InshellMeatWeightLbs);
        public decimal TotalMeatWeightLbs => this.Inventories.Sum(inv => inv.TotalMeatWeightLbs);
        /// <summary>
        /// Each turnout returns 0 unless field weight is positive. For example, 10000 lb of loads
        /// with 3000 lb kernel and 500 lb inshell meat gives a KernelTurnout of 0.3, an
        /// InshellMeatsTurnout of 0.05 and a Turnout of 0.35.
        /// </summary>
        public decimal KernelTurnout => this.FieldWeightLbs > 0 ? this.TotalKernelWeightLbs / this.FieldWeightLbs : 0;
        public decimal InshellTurnout => this.FieldWeightLbs > 0 ? this.TotalInshellWeightLbs / this.FieldWeightLbs : 0;
        public decimal InshellMeatsTurnout => this.FieldWeightLbs > 0 ? this.TotalInshellMeatWeightLbs / this.FieldWeightLbs : 0;
        public decimal Turnout => this.FieldWeightLbs > 0 ? this.TotalMeatWeightLbs / this.FieldWeightLbs : 0;
    }
}
