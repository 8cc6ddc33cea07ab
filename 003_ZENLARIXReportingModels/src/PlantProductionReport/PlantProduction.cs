/*
 * Per-plant production row for the plant production report: load, historic stockpile and tank
 * receipts, kernel and inshell bin counts split by shipped and USDA status, and a turnout ratio.
 * PlantProductionReportModel sums these rows into report totals.
 */
namespace ZENLARIX.Reporting.Models.PlantProductionReport
{
    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class PlantProduction
    {
        public int PlantID { get; set; }
        public string PlantDescription { get; set; }

        public decimal LoadCount { get; set; }
        public decimal LoadNetWeightLbs { get; set; }

        public decimal HistoricStockpileLoadCount { get; set; }
        public decimal HistoricStockpileNetWeightLbs { get; set; }

        public decimal TankLoadCount { get; set; }
        public decimal TankNetWeightLbs { get; set; }

        public int KernelBinCount { get; set; }
        public int ShippedKernelBinCount { get; set; }
        public int UnshippedKernelBinCount { get; set; }
        public int USDAKernelBinCount { get; set; }
        public int MissingUSDAKernelBinCount { get; set; }
        public decimal MissingUSDAKernelWeightLbs { get; set; }
        public decimal KernelNetWeightLbs { get; set; }

        public int InshellBinCount { get; set; }
        public int ShippedInshellBinCount { get; set; }
        public int UnshippedInshellBinCount { get; set; }
        public int USDAInshellBinCount { get; set; }
        public int MissingUSDAInshellBinCount { get; set; }
        public decimal MissingUSDAInshellWeightLbs { get; set; }
        public decimal InshellNetWeightLbs { get; set; }
        public decimal InshellMeatWeightLbs { get; set; }

        /// <summary>
        /// A fraction, not a percentage: 200 lb inshell meat plus 300 lb kernel over 2000 lb of
        /// loads gives 0.25. Zero load weight returns 0 instead of dividing by zero, and stockpile
        /// and tank weights are not part of the divisor.
        /// </summary>
        public decimal TurnoutPercentage => this.LoadNetWeightLbs != 0 ? ((this.InshellMeatWeightLbs + this.KernelNetWeightLbs) /
            this.LoadNetWeightLbs) : 0;
    }
}
