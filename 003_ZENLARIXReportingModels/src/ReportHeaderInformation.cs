/*
 * Builds report headers. SharedReportHeaderInformation holds mutable huller, logo, address and
 * crop-year text, and ReportHeaderInformation copies those six values once, in its constructor,
 * into get-only properties. Each report then sets only Title, DateRange and AsOfDate, so later
 * edits to the shared model do not reach headers already built.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZENLARIX.Reporting.Models
{
    public class SharedReportHeaderInformation
    {
        public string CropYearString { get; set; }
        public string Logo { get; set; }
        public int HullerID { get; set; }
        public string HullerName { get; set; }
        public string StreetAddress { get; set; }
        public string CityStateZip { get; set; }
    }
    public class ReportHeaderInformation
    {
        /// <summary>
        /// Every value is read from model, so a null model throws NullReferenceException here.
        /// </summary>
        public ReportHeaderInformation(SharedReportHeaderInformation model)
        {
            HullerID = model.HullerID;
            HullerName = model.HullerName;
            Logo = model.Logo;
            StreetAddress = model.StreetAddress;
            CityStateZip = model.CityStateZip;
            CropYearString = model.CropYearString;
        }

        public string CropYearString { get; }
        public string Logo { get; }

        public int HullerID { get; }
        public string HullerName { get; }
        public string StreetAddress { get; }
        public string CityStateZip { get; }

        public string Title { get; set; }

        public string DateRange { get; set; }
        public string AsOfDate { get; set; }
    }
}
