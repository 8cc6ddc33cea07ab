/*
 * Holds one inventory entry's ID, run and nullable gross, tare and net weights, with no logic.
 */
namespace ZENLARIX.Reporting.Models
{
    public class BulkInventory
    {
        public int ID { get; set; }
        public int RunID { get; set; }
        public decimal? GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
    }
}
