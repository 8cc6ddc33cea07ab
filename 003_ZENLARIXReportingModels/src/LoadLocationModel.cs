/*
 * Holds a storage location as area, row and column text with in and out times, and builds one
 * display line from them in Description.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class LoadLocationModel
    {
        public string AreaDescription { get; set; }
        public string AreaRowDescription { get; set; }
        public string AreaColumnDescription { get; set; }
        public DateTimeOffset? InDTS { get; set; }
        public DateTimeOffset? OutDTS { get; set; }

        public string Description
        {
            get
            {
                var description = string.Empty;

                // The row decides the format: "A1", "R3", "C5" give "A1 - R3:C5"; without a row
                // only the area is used, and a null area gives an empty string.
                if (AreaRowDescription != null)
                {
                    description = AreaDescription + " - " + AreaRowDescription + ":" + AreaColumnDescription;
                }
                else
                {
                    description = AreaDescription ?? "";
                }

                // Only a missing InDTS adds " (Pending)", e.g. "A1 (Pending)"; OutDTS is never
                // read here.
                if (!InDTS.HasValue)
                {
                    description += " (Pending)";
                }

                return description;
            }
        }
    }
}
