/*
 * Report-wide totals for plant production, computed on every read from the per-plant rows and a
 * single block of unprocessed loads. Receipt figures (loads, historic stockpile, tank) add the
 * unprocessed block to the plant sums. Kernel and inshell figures come from the plants alone, and
 * the overall turnout is recomputed from these totals.
 */
namespace ZENLARIX.Reporting.Models.PlantProductionReport
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class PlantProductionReportModel
    {
        /// <summary>
        /// Both properties must be set before any total is read: a null UnprocessedLoads throws
        /// NullReferenceException and a null PlantProductions makes Sum throw
        /// ArgumentNullException. An empty sequence sums to 0.
        /// </summary>
        public UnprocessedLoads UnprocessedLoads { get; set; }
        public IEnumerable<PlantProduction> PlantProductions { get; set; }

        /// <summary>
        /// Unprocessed loads plus every plant's loads: with 4 unprocessed and plants of 10 and 6,
        /// LoadCount is 20. Each read enumerates PlantProductions again.
        /// </summary>
        public decimal LoadCount => this.UnprocessedLoads.LoadCount + this.PlantProductions.Sum(x => x.LoadCount);
        public decimal LoadNetWeightLbs => this.UnprocessedLoads.LoadNetWeightLbs + this.PlantProductions.Sum(x => x.LoadNetWeightLbs);


        public decimal HistoricalStockpileLoadCount => this.UnprocessedLoads.HistoricStockpileLoadCount + this.PlantProductions.Sum(x => x.HistoricStockpileLoadCount);
        public decimal HistoricalStockpileNetWeightLbs => this.UnprocessedLoads.HistoricStockpileNetWeightLbs + this.PlantProductions.Sum(x => x.HistoricStockpileNetWeightLbs);
        public decimal TankLoadCount => this.UnprocessedLoads.TankLoadCount + this.PlantProductions.Sum(x => x.TankLoadCount);
        public decimal TankNetWeightLbs => this.UnprocessedLoads.TankNetWeightLbs + this.PlantProductions.Sum(x => x.TankNetWeightLbs);

        /// <summary>
        /// Kernel and inshell totals ignore UnprocessedLoads, which has no such figures.
        /// Enumerable.Sum over int is checked, so an overflowing count throws OverflowException
        /// rather than wrapping.
        /// </summary>
        public int KernelBinCount => this.PlantProductions.Sum(x => x.KernelBinCount);
        public int ShippedKernelBinCount => this.PlantProductions.Sum(x => x.ShippedKernelBinCount);
        public int UnshippedKernelBinCount => this.PlantProductions.Sum(x => x.UnshippedKernelBinCount);
        public int USDAKernelBinCount => this.PlantProductions.Sum(x => x.USDAKernelBinCount);
        public int MissingUSDAKernelBinCount => this.PlantProductions.Sum(x => x.MissingUSDAKernelBinCount);
        public decimal MissingUSDAKernelWeightLbs => this.PlantProductions.Sum(x => x.MissingUSDAKernelWeightLbs);
        public decimal KernelNetWeightLbs => this.PlantProductions.Sum(x => x.KernelNetWeightLbs);

        public int InshellBinCount => this.PlantProductions.Sum(x => x.InshellBinCount);
        public int ShippedInshellBinCount => this.PlantProductions.Sum(x => x.ShippedInshellBinCount);
        public int UnshippedInshellBinCount => this.PlantProductions.Sum(x => x.UnshippedInshellBinCount);
        public int USDAInshellBinCount => this.PlantProductions.Sum(x => x.USDAInshellBinCount);
        public int MissingUSDAInshellBinCount => this.PlantProductions.Sum(x => x.MissingUSDAInshellBinCount);
        public decimal MissingUSDAInshellWeightLbs => this.PlantProductions.Sum(x => x.MissingUSDAInshellWeightLbs);
        public decimal InshellNetWeightLbs => this.PlantProductions.Sum(x => x.InshellNetWeightLbs);
        public decimal InshellMeatWeightLbs => this.PlantProductions.Sum(x => x.InshellMeatWeightLbs);

        /// <summary>
        /// Uses report totals, not an average of plant turnouts, and LoadNetWeightLbs includes
        /// unprocessed weight. One plant with 500 lb meat on 1000 lb, plus 1000 lb unprocessed,
        /// gives 500 / 2000 = 0.25, although the plant row alone shows 0.5.
        /// </summary>
        public decimal TurnoutPercentage => this.LoadNetWeightLbs != 0 ? ((this.InshellMeatWeightLbs + this.KernelNetWeightLbs) /
            this.LoadNetWeightLbs) : 0;

    }
}
