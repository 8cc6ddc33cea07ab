/*
 * Tests the grower reports by building each handler through ReportKit over NSubstitute fakes. Each
 * test checks the rows a report binds and, for filter-driven reports, the options its loader
 * receives. The two web-user reports also call the Portal fixture, an HttpListener on loopback
 * that records every request and answers with one fixed linked user and one fixed link. Fields
 * supplies the field rows that both web-user tests start from.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using NSubstitute;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Reporting.Models.GrowerFieldsWithoutWebUsersReport;
using ZENLARIX.Reporting.Models.Growers.GrowerFields;
using ZENLARIX.Reporting.Reports.Growers.FieldWithPlantingsImportStatus;
using ZENLARIX.Reporting.Reports.Growers.GrowerContactInformation;
using ZENLARIX.Reporting.Reports.Growers.GrowerFieldsWithoutWebUsers;
using ZENLARIX.Reporting.Reports.Growers.GrowerFieldsWithWebUsers;
using ZENLARIX.Reporting.Reports.Growers.GrowerLabels;
using ZENLARIX.Reporting.Reports.Growers.GrowerList;
using ZENLARIX.Utilities;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

/// <summary>
/// xUnit creates one Portal for the whole class and passes it in, so Requests keeps growing across
/// tests; that is why the web-user test only looks at the last two entries.
/// </summary>
public class GrowersTests(GrowersTests.Portal portal) : IClassFixture<GrowersTests.Portal>
{
    [Fact]
    public async Task FieldWithPlantingsImportStatusLoadsEveryField()
    {
        // The loader takes no options, so the stub returns the same two rows on any call, and the
        // report must bind that exact list.
        var module = Substitute.For<IFieldReportingModule>();
        List<ZENLARIX.Reporting.Models.FieldWithPlantingsImportStatusReport.FieldWithPlantings> rows = [new(), new()];
        module.LoadLegacyFieldWithPlantingsForReporting().Returns(rows);
        Assert.Equal(rows, Bound(await Generate(typeof(FieldWithPlantingsImportStatusReportHandler), module)));
    }

    /// <summary>
    /// Check stubs the loader with two new rows, generates the report with one sample of each
    /// filter the handler declares, and requires one loader call with options matching this
    /// predicate: crop year 2024, grower 5 only and the single "Organic" tag.
    /// </summary>
    [Fact]
    public Task ContactInformationForCropYearGrowerAndTags() => Check(typeof(GrowerContactInformationReportHandler),
        (IGrowerReportingModule m, GrowerReportingFilters f) => m.LoadGrowerContactInformation(f),
        f => f.CropYear == Year && Ids(f.GrowerIDs, GrowerId) && Tags(f.TagFilters));

    /// <summary>
    /// Only the grower IDs are constrained for labels, so any other option values pass.
    /// </summary>
    [Fact]
    public Task LabelsForGrower() => Check(typeof(GrowerLabelsReportHandler),
        (IGrowerReportingModule m, GrowerReportingFilters f) => m.LoadGrowerLabels(f), f => Ids(f.GrowerIDs, GrowerId));

    [Fact]
    public Task ListForCropYearGrowerAndTags() => Check(typeof(GrowerListReportHandler),
        (IGrowerReportingModule m, GrowerReportingFilters f) => m.LoadGrowerReporting(f),
        f => f.CropYear == Year && Ids(f.GrowerIDs, GrowerId) && Tags(f.TagFilters));

    /// <summary>Grower 5 has fields 6 (linked online to user 100) and 60; grower 50 has field 61.</summary>
    static IFieldReportingModule Fields()
    {
        var module = Substitute.For<IFieldReportingModule>();
        // The stub hands back these rows only when the options hold crop year 2024 and exactly the
        // grower 5 / field 6 pair, so a handler passing other options gets none of them.
        module.LoadFieldsWithGrowerInformation(Arg.Is<FieldReportingFilters>(f => f.CropYear == Year && Gfv(f.GFVs))).Returns(
        [
            new FieldsWithGrowerInformation { GrowerID = GrowerId, GrowerName = "Lee Farms", FieldID = FieldId, FieldName = "North" },
            new FieldsWithGrowerInformation { GrowerID = GrowerId, GrowerName = "Lee Farms", FieldID = 60, FieldName = "South" },
            new FieldsWithGrowerInformation { GrowerID = 50, GrowerName = "Ito Ranch", FieldID = 61, FieldName = "East" },
        ]);
        return module;
    }

    [Fact]
    public async Task WithWebUsersListsEachLinkedGrowerUserWithTheirLinkedFields()
    {
        // The portal links only grower 5's field 6 to user 100, so exactly one user row is
        // expected, and it carries one field.
        var row = Assert.IsType<GrowerFieldsWithWebUsersListModel>(Assert.Single(Bound(await Generate(typeof(GrowerFieldsWithWebUsersReportHandler), Fields()))));

        // The user ID, name and email come from the portal's linkedusers reply; the grower name
        // comes from Fields.
        Assert.Equal((GrowerId, "Lee Farms", 100, "ann", "ann@example.com"), (row.GrowerID, row.GrowerName, row.UserID, row.UserName, row.Email));
        Assert.Equal(FieldId, Assert.Single(row.Fields).FieldID);
        // The huller ID 7 in the path comes from ReportKit's header provider. The GET has an empty
        // body, which leaves the trailing space in the recorded string. The POST body is the list
        // of linked user IDs.
        Assert.Equal(["GET /hullers/7/linkedusers?cropYear=2024 ", "POST /hullers/7/onlinelinks [100]"], portal.Requests.TakeLast(2));
    }

    [Fact]
    public async Task WithoutWebUsersListsTheUnlinkedFieldsByGrower()
    {
        // This report also goes through the portal's link for field 6, which removes that field
        // from grower 5's list.
        var rows = Bound(await Generate(typeof(GrowerFieldsWithoutWebUsersReportHandler), Fields())).Cast<GrowerFields>();

        // Each grower's field IDs are joined into one string, so the expected ("60", "61") means
        // grower 5 keeps only field 60 and grower 50 keeps field 61.
        Assert.Equal([(GrowerId, "60"), (50, "61")], rows.Select(x => (x.GrowerID, string.Join(",", x.Fields.Select(f => f.FieldID)))));
    }

    /// <summary>Stands in for the online grower portal on loopback: one user (100) linked to grower 5's field 6.</summary>
    public sealed class Portal : IDisposable
    {
        readonly HttpListener _listener = new();
        /// <summary>
        /// Serve adds to this list under a lock on the list itself.
        /// </summary>
        public List<string> Requests { get; } = [];

        public Portal()
        {
            // Binding to port 0 makes the operating system choose a free port; the listener is
            // stopped again so HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with "/".
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            // This static address sends the portal calls of any code that reads it to this
            // listener.
            WebApiCalls.BaseAddress = new Uri($"http://127.0.0.1:{port}/");
            // Serve runs in the background without being awaited; Dispose closes the listener,
            // which makes the pending GetContextAsync throw and ends the loop.
            _ = Serve();
        }

        async Task Serve()
        {
            while (true)
            {
                var context = await _listener.GetContextAsync();
                // The body is read in full before the request is recorded as "METHOD path?query
                // body".
                var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
                lock (Requests)
                    Requests.Add($"{context.Request.HttpMethod} {context.Request.Url!.PathAndQuery} {body}");
                // A path ending in "linkedusers" gets the user list; every other path, including
                // the onlinelinks POST, gets the link for grower 5's field 6.
                var json = context.Request.Url.AbsolutePath.EndsWith("linkedusers")
                    ? """[{"OnlineGrowerID":"100","Username":"ann","FirstName":"Ann","LastName":"Lee","Email":"ann@example.com"}]"""
                    : """[{"LinkID":1,"OnlineGrowerID":100,"LocalGrowerID":5,"LocalFieldID":6}]""";
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(json));
                // Closing the response sends it to the caller.
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }
}
