/*
 * Checks that the weight certs handler calls LoadWeightCerts with the test crop year, site,
 * grower, load IDs and date range.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.WeightCerts;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class WeightCertsTests
{
    [Fact]
    public Task WeightCertsForCropYearSiteGrowerLoadAndDates() => Check(typeof(WeightCertsReportHandler),
        (IWeightCertsReportingModule m, WeightCertsReportFilters f) => m.LoadWeightCerts(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.GrowerIDs, GrowerId) && Ids(f.LoadIDs, LoadId) && Range(f.DateRanges));
}
