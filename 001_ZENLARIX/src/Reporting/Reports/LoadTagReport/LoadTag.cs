/*
 * Maps five print jobs to one load tag report. LoadTagReportHandler holds the load ID and crop
 * year, and Configure binds the single LoadTagModel loaded for them. Each subclass adds only its
 * own PrintJob attribute and forwards every constructor argument unchanged. As a result, all five
 * print jobs load and bind the same data, and any change to the base Configure reaches every one
 * of them.
 */
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports;
using ZENLARIX.Services;

namespace ZENLARIX.Reporting.Reports.LoadTagReport
{
    [PrintJob(PrintJob.LoadTag)]
    public class LoadTagReportHandler : ReportHandler<LoadTag>
    {
        private ILoadModule _module;
        private int _loadID;
        private int _cropYear;

        public LoadTagReportHandler(ILoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int loadID, int cropYear) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module   = module;
            _loadID   = loadID;
            _cropYear = cropYear;
        }

        public override async Task Configure(LoadTag report, CancellationToken cancellationToken)
        {
            // The load ID and crop year come from the constructor, not from filters, so the
            // handler prints exactly one load.
            LoadTagModel loadTagModel = await _module.LoadLoadTag(_loadID, _cropYear);
            report.DataSource = loadTagModel;
        }
    }

    /// <summary>
    /// The stockpile staging job reuses the base load tag data and report unchanged.
    /// </summary>
    [PrintJob(PrintJob.LoadTagStockpileStaging)]
    public class LoadTagStockpileStagingReportHandler : LoadTagReportHandler
    {
        public LoadTagStockpileStagingReportHandler(ILoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int loadID, int cropYear) : base(module, cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider, loadID, cropYear)
        {
        }
    }

    /// <summary>
    /// The stockpile location job differs from the base only in its print job.
    /// </summary>
    [PrintJob(PrintJob.LoadTagStockpileLocation)]
    public class LoadTagStockpileLocationReportHandler : LoadTagReportHandler
    {
        public LoadTagStockpileLocationReportHandler(ILoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int loadID, int cropYear) : base(module, cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider, loadID, cropYear)
        {
        }
    }

    /// <summary>
    /// The plant staging job inherits Configure from the base handler.
    /// </summary>
    [PrintJob(PrintJob.LoadTagPlantStaging)]
    public class LoadTagPlantStagingReportHandler : LoadTagReportHandler
    {
        public LoadTagPlantStagingReportHandler(ILoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int loadID, int cropYear) : base(module, cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider, loadID, cropYear)
        {
        }
    }

    /// <summary>
    /// The other-staging job prints through the same base load tag handler.
    /// </summary>
    [PrintJob(PrintJob.LoadTagOtherStaging)]
    public class LoadTagOtherStagingReportHandler : LoadTagReportHandler
    {
        public LoadTagOtherStagingReportHandler(ILoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int loadID, int cropYear) : base(module, cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider, loadID, cropYear)
        {
        }
    }
}
