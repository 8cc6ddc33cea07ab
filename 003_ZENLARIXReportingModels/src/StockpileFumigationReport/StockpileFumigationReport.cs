/*
 * Models rows for the stockpile fumigation report in three shapes. StockpileFumigation records one
 * fumigation event with fumigant, default and actual dosage, unit text, area, row and column, and
 * the load count and net weight treated. StockpileFumigationInStockpileArea adds remaining count,
 * remaining weight and a nullable recommended dosage. StockpileFumigationDatesByStockpileLot lists
 * fumigation times per grower, field and variety lot with a sequence number. Both row-and-column
 * types build the same stockpile label.
 */
using System;

namespace ZENLARIX.Reporting.Models.StockpileFumigationReport
{
    public class StockpileFumigation
    {
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string VarietyDescription { get; set; }
        public DateTimeOffset FumigationDTS { get; set; }
        /// <summary>
        /// Keeps the calendar date in the value's own offset, without converting to local or UTC,
        /// so 23:30 at -08:00 stays on that day.
        /// </summary>
        public DateTime FumigationDate => FumigationDTS.Date;
        public int FumigantID { get; set; }
        public string FumigantDescription { get; set; }
        public decimal DefaultDosageAmount { get; set; }
        public decimal ActualDosageAmount { get; set; }

        public string DosageAmountUnitDescription { get; set; }
        public string DosageRateUnitDescription { get; set; }
        public int AreaID { get; set; }
        public string AreaDescription { get; set; }
        public int RowID { get; set; }
        public string RowDescription { get; set; }
        public int ColumnID { get; set; }
        public string ColumnDescription { get; set; }
        /// <summary>
        /// Row and column joined by one space, e.g. A and 3 give "A 3"; a null part becomes empty
        /// text, leaving the space.
        /// </summary>
        public string StockpileDescription => $"{RowDescription} {ColumnDescription}";
        public decimal LoadCount { get; set; }
        public decimal NetWeightLbs { get; set; }
    }
    public class StockpileFumigationInStockpileArea : StockpileFumigation
    {
        public decimal RemainingLoadCount { get; set; }
        public decimal RemainingNetWeightLbs { get; set; }
        public decimal? RecommendedDosageAmount { get; set; }
    }
    public class StockpileFumigationDatesByStockpileLot
    {
        public string GrowerName { get; set; }
        public int GrowerID { get; set; }
        public string FieldName { get; set; }
        public int FieldID { get; set; }
        public string VarietyDescription { get; set; }
        public int StaticVarietyID { get; set; }
        public DateTimeOffset FumigationDTS { get; set; }
        public int SequenceNumber { get;  set; }
        public int AreaID { get; set; }
        public string AreaDescription { get; set; }
        public int RowID { get; set; }
        public string RowDescription { get; set; }
        public int ColumnID { get; set; }
        public string ColumnDescription { get; set; }
        public string StockpileDescription => $"{RowDescription} {ColumnDescription}";
        public decimal LoadCount { get; set; }
        public decimal NetWeightLbs { get; set; }
    }
}
