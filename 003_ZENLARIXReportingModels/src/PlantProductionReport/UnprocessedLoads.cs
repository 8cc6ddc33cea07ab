/*
 * Receipt figures for loads without a plant row; PlantProductionReportModel adds each of these six
 * values to its per-plant sums.
 */
namespace ZENLARIX.Reporting.Models.PlantProductionReport
{
    public class UnprocessedLoads
    {
        public decimal LoadCount { get; set; }
        public decimal LoadNetWeightLbs { get; set; }

        public decimal HistoricStockpileLoadCount { get; set; }
        public decimal HistoricStockpileNetWeightLbs { get; set; }

        public decimal TankLoadCount { get; set; }
        public decimal TankNetWeightLbs { get; set; }
    }
}
