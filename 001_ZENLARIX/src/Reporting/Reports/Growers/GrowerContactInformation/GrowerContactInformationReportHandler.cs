/*
 * Builds the grower contact information report for a required crop year, optionally narrowed by
 * growers and by grower selection tags. Configure gathers the filter values into a
 * GrowerReportingFilters model. It loads the matching contact rows from the grower reporting
 * module and binds them as a list to the report's single ObjectDataSource.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.Growers;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Growers.GrowerContactInformation
{
    /// <summary>
    /// The tag filter is limited to the Grower entity type, because this report lists only growers.
    /// </summary>
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(GrowerFilter))]
    [FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new [] { TagEntityTypes.Grower })]
    public class GrowerContactInformationReportHandler : ReportHandler<GrowerContactInformationReport>
    {
        public IGrowerReportingModule _module;

        public GrowerContactInformationReportHandler(IGrowerReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider,  ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
        {
            _module = module;
        }

        public override async Task Configure(GrowerContactInformationReport report, CancellationToken cancellationToken)
        {
            // Single throws when the crop year filter is missing or duplicated. Unlike the
            // SingleOrDefault pattern, this fails right here rather than on a later null
            // dereference.
            int cropYear = Filters.OfType<CropYearFilter>().Single().CropYear;
            
            // Each GrowerFilter supplies one grower ID. For example, three grower filters give a
            // list of three IDs.
            var growerIDs = Filters.OfType<GrowerFilter>()
                                    .Select(x => x.GrowerID)
                                    .ToList();

            var tagFilters = Filters.OfType<EntitySelectionTagFilter>().ToList();

            // Empty grower or tag lists are passed as null, so a filter the user did not apply
            // reaches the module as null rather than as an empty list.
            var filtrationModel = new GrowerReportingFilters()
            {
                CropYear = cropYear,
                GrowerIDs = growerIDs.Any() ? growerIDs : null,
                TagFilters = tagFilters.Any() ? tagFilters : null
            };
     
            
            IEnumerable<GrowerContactInformationModel> growerContactInformationModel = await _module.
                                        LoadGrowerContactInformation(filtrationModel).
                                        AsCancellableTask().
                                        CancelUsing(cancellationToken);
            // The report must define exactly one data source, and it must be an ObjectDataSource.
            var dataSource = report.GetDataSources().Cast<ObjectDataSource>().Single();
            dataSource.DataSource = growerContactInformationModel.ToList();
        }
    }
}
