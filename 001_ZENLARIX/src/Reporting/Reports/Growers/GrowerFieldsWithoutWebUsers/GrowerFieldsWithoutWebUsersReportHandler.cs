/*
 * Lists, per grower, the fields that no web user has linked online. Configure first builds
 * FieldReportingFilters from the required crop year and an optional set of grower/field pairs. It
 * asks the web API for the users linked to this huller in that crop year, and then for those
 * users' online links. It loads the fields with their grower information and keeps only the fields
 * that no link matches. The remaining fields are grouped into one GrowerFields entry per grower.
 */
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models.Read.Web;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Reports;
using ZENLARIX.Reporting.Models.GrowerFieldsWithoutWebUsersReport;
using ZENLARIX.Services;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Utilities;
using System.Threading;
using Telerik.Reporting;


namespace ZENLARIX.Reporting.Reports.Growers.GrowerFieldsWithoutWebUsers
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
    public class GrowerFieldsWithoutWebUsersReportHandler : ReportHandler<ZENLARIX.Reporting.Growers.GrowerFieldsWithoutWebUsers.GrowerFieldsWithoutWebUsersReport>
    {
        private IFieldReportingModule _module;
        /// <summary>
        /// Read once at construction from the shared header information, so both web API calls use
        /// the huller known when the handler was built.
        /// </summary>
        private int _hullerID;

        public GrowerFieldsWithoutWebUsersReportHandler(
        IFieldReportingModule module,
        ICultureProvider cultureProvider,
        IWeightUnitProvider weightUnitProvider,
        ISharedReportHeaderInformationProvider  reportHeaderInformationProvider,
        ITimeZoneProvider timeZoneInfoProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
            _hullerID = reportHeaderInformationProvider.GetSharedReportHeaderInformation().HullerID;
        }

     
        public override async Task Configure(ZENLARIX.Reporting.Growers.GrowerFieldsWithoutWebUsers.GrowerFieldsWithoutWebUsersReport report, CancellationToken cancellationToken)
        {
            var cropYearFilter = Filters.OfType<CropYearFilter>().Single();

            // Each selection maps a grower to several field IDs, which are flattened into one pair
            // per field. For example, grower 7 with fields [1, 2] and grower 9 with field [4] give
            // (7,1), (7,2) and (9,4).
            var growerFieldPairs = Filters.OfType<MultipleGrowerFieldFilter>()
                                                .SelectMany(x => x.SelectedGrowerIDsWithFieldIDs)
                                                .ToList()
                                                .SelectMany(x => x.FieldIDs.ToList().Select(y => new GFVFiltrationValue 
                                                                                                {
                                                                                                    GrowerID = x.GrowerID, 
                                                                                                    FieldID = y
                                                                                                }).ToList()).ToList();

            // An empty pair list becomes null, so with no grower/field filter only the crop year
            // narrows the query.
            var filtrationModel = new FieldReportingFilters
            {
                GFVs = growerFieldPairs.Any() ? growerFieldPairs : null,
                CropYear = cropYearFilter.CropYear
            };

            // Linked users must be fetched first, because their OnlineGrowerID values choose which
            // online links the second call returns.
            var linkedUsers = await WebApiCalls.GetAllLinkedUsers(_hullerID,cropYearFilter.CropYear);
            var onlineLinks = await WebApiCalls.GetAllUsersOnlineLinks(_hullerID, linkedUsers.Select(x => x.OnlineGrowerID));
        
            // A field is kept only when no online link matches both its GrowerID and its FieldID.
            // A link for grower 7 and field 1 removes only (7,1), not (7,2). The whole onlineLinks
            // sequence is searched for every field.
            var growersWithUnlinkedFields = (from c in (await _module.LoadFieldsWithGrowerInformation(filtrationModel)).Where(x => !onlineLinks.Any(y => y.LocalGrowerID == x.GrowerID && y.LocalFieldID == x.FieldID))
                          group c by c.GrowerID into g 
                          select new GrowerFields() {
                                                    // A group is never empty, so FirstOrDefault always
                                                    // finds a row, and the grower name comes from that
                                                    // grower's first field row.
                                                    GrowerID = g.Key,
                                                    GrowerName = g.FirstOrDefault().GrowerName,
                                                    Fields = g.Select(x => new Field(){
                                                                                    FieldID = x.FieldID,
                                                                                    FieldName = x.FieldName
                                                    }) 
                                                  });
                
            // ToList materializes the grower groups. Each Fields value remains a lazy Select over
            // its group.
            var dataSource = report.GetDataSources().Cast<ObjectDataSource>().Single();        
            dataSource.DataSource = growersWithUnlinkedFields.ToList();
        }
    }
}
