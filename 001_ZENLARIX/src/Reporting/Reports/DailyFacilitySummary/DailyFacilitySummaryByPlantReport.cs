using Telerik.Reporting;

namespace ZENLARIX.Reporting.DailyFacilitySummary
{
    /// <summary>
    /// The daily facility summary with a table of plant rows: "objectDataSource1" holds the days
    /// (DailyFacilitySummary rows) and "objectDataSource2", on the "plantTable" table, holds every
    /// day's plant rows (DailyFacilityPlantSummary).
    /// </summary>
    public class DailyFacilitySummaryByPlantReport : ObjectDataSourceReport
    {
        public DailyFacilitySummaryByPlantReport()
            : base(typeof(ZENLARIX.Reporting.Models.DailyFacilitySummary.DailyFacilitySummaryReport.DailyFacilitySummary))
        {
            Items.OfType<DetailSection>().Single().Items.Add(new Table
            {
                Name = "plantTable",
                DataSource = new ObjectDataSource
                {
                    Name = "objectDataSource2",
                    DataSource = typeof(ZENLARIX.Reporting.Models.DailyFacilitySummary.DailyFacilitySummaryReport.DailyFacilityPlantSummary)
                }
            });
        }
    }
}
