/*
 * Plain settable data for one device record, without the change notification or validation the
 * editable models use.
 */
using System;
using System.Text.Json.Serialization;

namespace ZENLARIX.Models.Write.Users
{
    public class Device
    {
        public int ID { get; set; }
        public int TypeID { get; set; }
        public DateTimeOffset LastUse { get; set; }
        public int? AreaID { get; set; }
        public int? ScaleID { get; set; }
        public ProductType? RunOutputProductTypeID { get; set; }
    }
}
