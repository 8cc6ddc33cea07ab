/*
 * Builds the data for a report that lists, for each grower and online web user, the fields linked
 * between them. Configure turns the crop-year and grower/field selections into
 * FieldReportingFilters. It then fetches the linked users and their online links through
 * WebApiCalls and loads the local fields through the field reporting module. Each online link is
 * matched to a loaded field by grower and field ID, and the user's details are added. The matched
 * rows are grouped by grower and user, and the groups are assigned to the report's single
 * ObjectDataSource.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models.Read.Web;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.Growers.GrowerFields;
using ZENLARIX.Reporting.Reports.Growers.GrowerFieldsWithWebUsers;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Growers.GrowerFieldsWithWebUsers;

[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
public class GrowerFieldsWithWebUsersReportHandler : ReportHandler<GrowerFieldsWithWebUsersReport>
{
    IFieldReportingModule _module;
    int _hullerID;

    public GrowerFieldsWithWebUsersReportHandler(IFieldReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider,
        ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
        _module = module;
        // The huller ID is read once here, so every later Configure call on this instance queries
        // the web API with this value.
        _hullerID = reportHeaderInformationProvider.GetSharedReportHeaderInformation().HullerID;
    }

    public override async Task Configure(GrowerFieldsWithWebUsersReport report, CancellationToken cancellationToken)
    {
        CropYearFilter cropYearFilter = Filters.OfType<CropYearFilter>().Single();
        // Turns each selected grower's field list into one grower/field pair per field. For
        // example, grower 7 with fields 1 and 2 gives (7,1) and (7,2), and a grower with no field
        // IDs adds no pairs.
        List<GFVFiltrationValue> gfvFiltrationValues = Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).ToList()
               .SelectMany(x => x.FieldIDs.ToList().Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();
        // With no fields selected, GFVs is set to null rather than to an empty list.
        FieldReportingFilters filtrationModel = new FieldReportingFilters
        {
            GFVs = gfvFiltrationValues.Any() ? gfvFiltrationValues : null,
            CropYear = cropYearFilter.CropYear
        };

        List<GrowerFieldsWithWebUsersFlatModel> growerFieldsWithWebUsers = new List<GrowerFieldsWithWebUsersFlatModel>();
        IEnumerable<LinkedUser> linkedUsers = await WebApiCalls.GetAllLinkedUsers(_hullerID, cropYearFilter.CropYear);
        // Retrieve OnlineLinkings for the LinkedUsers.
        IEnumerable<OnlineLinking> onlineLinks = await WebApiCalls.GetAllUsersOnlineLinks(_hullerID, linkedUsers.Select(x => x.OnlineGrowerID));

        IEnumerable<ZENLARIX.Models.Read.Growers.FieldsWithGrowerInformation> growerFields = await _module.LoadFieldsWithGrowerInformation(filtrationModel);

        // A null result from the online-links call adds no rows. Only links whose local grower and
        // field appear among the loaded fields are kept, so the field filters also limit which
        // links are reported.
        onlineLinks?.ToList().ForEach(x =>
        {
            // SingleOrDefault throws if two loaded fields share the same grower and field ID.
            ZENLARIX.Models.Read.Growers.FieldsWithGrowerInformation? growerField = growerFields.SingleOrDefault(y => y.GrowerID == x.LocalGrowerID && y.FieldID == x.LocalFieldID);

            if (growerField != null)
            {
                // If no linked user has this online grower ID, the row is still added with the
                // link's UserID, but the name and email are left null.
                LinkedUser? linkedUser = linkedUsers.FirstOrDefault(u => u.OnlineGrowerID == x.OnlineGrowerID);
                string? webUsername = linkedUser?.Username;
                string? webFirstname = linkedUser?.FirstName;
                string? webLastname = linkedUser?.LastName;
                string? email = linkedUser?.Email;

                growerFieldsWithWebUsers.Add(new GrowerFieldsWithWebUsersFlatModel
                {
                    GrowerID = x.LocalGrowerID,
                    FieldID = x.LocalFieldID,
                    GrowerName = growerField.GrowerName,
                    FieldName = growerField.FieldName,
                    UserName = webUsername,
                    UserID = x.OnlineGrowerID,
                    FirstName = webFirstname,
                    LastName = webLastname,
                    Email = email
                });
            }
        });


        // Rows sharing a grower and online user become one entry whose grower name and user
        // details come from its first row. Links (7,1,u5) and (7,2,u5) give one entry for grower 7
        // and user u5 with fields 1 and 2. A repeated link repeats its field in the list.
        IEnumerable<GrowerFieldsWithWebUsersListModel> growerFieldsWithWebUsersList = growerFieldsWithWebUsers.GroupBy(x => new { x.GrowerID, x.UserID })
                   .Select(x => new GrowerFieldsWithWebUsersListModel
                   {
                       GrowerID = x.Key.GrowerID,
                       GrowerName = x.FirstOrDefault().GrowerName,
                       UserID = x.Key.UserID,
                       UserName = x.FirstOrDefault().UserName,
                       Email = x.FirstOrDefault().Email,
                       FirstName = x.FirstOrDefault().FirstName,
                       LastName = x.FirstOrDefault().LastName,
                       Fields = x.Select(y => new FieldModel()
                       {
                           FieldID = y.FieldID,
                           FieldName = y.FieldName
                       }).ToList()
                   });

        // Single throws unless the report has exactly one data source, and Cast throws if that
        // source is not an ObjectDataSource. ToList runs the grouping before the result is bound.
        report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = growerFieldsWithWebUsersList.ToList();
    }
}
