/*
 * Per grower, field and variety, holds a stockpile load count and weight plus flags for current
 * and past presence; LoadCount is decimal, allowing fractional counts.
 */
namespace ZENLARIX.Reporting.Models.Stockpile
{
    public class StockpileInventoryGrowerPercentagesReportModel
    {
        public int GrowerID { get; set; }
        public string GrowerName { get; set; }
        public int FieldID { get; set; }
        public string FieldName { get; set; }
        public int StaticVarietyID { get; set; }
        public string VarietyDescription { get; set; }
        public decimal LoadCount { get; set; }
        public decimal LoadWeight { get; set; }
        public bool IsCurrentlyInStockpile { get; set; }
        public bool HasBeenInStockpile { get; set; }
    }
}
