/*
 * Records one stay of a load in a stockpile area, with nullable in and out timestamps.
 */
using System;

namespace ZENLARIX.Reporting.Models.Stockpile
{
    public class LoadLocation
    {
        public int ID { get; set; }
        public int StockpileAreaID { get; set; }
        public string StockpileDescription { get; set; }
        public DateTimeOffset? InDTS { get; set; }
        public DateTimeOffset? OutDTS { get; set; }
    }
}
