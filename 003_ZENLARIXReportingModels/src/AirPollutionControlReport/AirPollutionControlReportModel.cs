/*
 * Holds one plant's row for a given date, carrying two optional weights that stay null when no
 * value was recorded.
 */
using System;

namespace ZENLARIX.Reporting.Models.AirPollutionControlReport
{
    public class AirPollutionControlReportModel
    {
        public int PlantID { get; set; }

        public string PlantDescription { get; set; }

        public DateTimeOffset Date { get; set; }

        public decimal? PCWeight { get; set; }

        public decimal? BinWeight { get; set; }
    }
}
