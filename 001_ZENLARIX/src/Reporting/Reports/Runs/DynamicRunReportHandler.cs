/*
 * Turns a sequence of plant run read models into reporting run rows and binds them as the data
 * source of a dynamic report table. The constructor casts the untyped input once. The base
 * handler's table hook then runs the conversion, which copies each field across one to one.
 */
using System.Collections.Generic;
using System.Linq;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Services;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Runs;

public class DynamicRunReportHandler : DynamicReportHandler<DynamicRunReport>
{
    /// <summary>
    /// Holds the cast sequence lazily. Nothing is enumerated until ConvertModels walks it, so an
    /// element of another type fails with an InvalidCastException only at that point.
    /// </summary>
    public IEnumerable<ZENLARIX.Models.Read.Plants.FullSearchRun> Models { get; set; }

    public DynamicRunReportHandler(IEnumerable<object> models, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
    {
        Models = models.Cast<ZENLARIX.Models.Read.Plants.FullSearchRun>();
    }

    protected override void AddModelsToTable(Telerik.Reporting.Table table)
    {
        // Binds a materialized list, so the table works from a fixed snapshot of Models taken when
        // this hook runs.
        table.DataSource = ConvertModels(Models);
    }

    private List<ZENLARIX.Reporting.Models.FullSearchRun> ConvertModels(IEnumerable<ZENLARIX.Models.Read.Plants.FullSearchRun> models)
    {
        // Load and dirt weights are nullable in the source and become the type's default value,
        // such as 0, when null. Every other field, including Turnout and CleanTurnout, is copied
        // as is with no recalculation.
        return models.Select(x => new ZENLARIX.Reporting.Models.FullSearchRun()
        {
            ID = x.ID,
            HandlerName = x.HandlerName,
            GrowerName = x.GrowerName,
            FieldName = x.FieldName,
            RunStatus = x.RunStatusDescription,

            StaticVarietyDescription = x.StaticVarietyDescription,

            PreferredRunProductTypeDescription = x.PreferredRunProductTypeDescription,
            FarmingTypeDescription = x.FarmingTypeDescription,

            BinCount = x.BinCount,
            LoadCount = x.LoadCount,

            LoadWeight = x.LoadWeight.GetValueOrDefault(),
            LoadDirtWeight = x.LoadDirtWeight.GetValueOrDefault(),
            LoadCleanWeight = x.LoadCleanWeight,
            BinNetWeight = x.BinNetWeight,
            KernelBinNetWeight = x.KernelBinNetWeight,
            InshellBinNetWeight = x.InshellBinNetWeight,

            ActualKernelWeight = x.ActualKernelWeight,
            ActualEstKernelWeight = x.ActualEstKernelWeight,

            Turnout = x.Turnout,
            TurnoutWithEst = x.TurnoutWithEst,

            CleanTurnout = x.CleanTurnout,
            ActualEstCleanTurnout = x.ActualEstCleanTurnout,

            MissingUSDAs = x.MissingUSDAs,
            StartDTS = x.StartDTS,
            StopDTS = x.StopDTS,
            TotalRuntime = x.TotalRuntime,
            LbsPerHour = x.LbsPerHour,
            IsValidated = x.IsValidated,
            CropYear = x.CropYear
        }).ToList();
    }


}
