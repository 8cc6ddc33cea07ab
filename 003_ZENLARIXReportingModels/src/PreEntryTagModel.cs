/*
 * Carries the printable values of one pre-entry tag for a load. These include the delivery date, a
 * picture flag, the load identifier, grower, field, variety and handler names, and carrier, truck
 * and trailer plates and marked numbers. All are resolved text except ID, CropYear, the date and
 * the flag.
 */
using System;

namespace ZENLARIX.Reporting.Models
{
    public class PreEntryTagModel
    {
        public int ID { get; set; }
        public DateTimeOffset DeliveryDate { get; set; }
        public bool HasPicture { get; set; }
        public string LoadIdentifier { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string StaticVarietyDescription { get;  set; }
        public string HandlerName { get;  set; }
        public string TrailerConfigurationTypeDescription { get; set; }
        public string CarrierName { get; set; }
        public string TruckPlate { get; set; }
        public string TruckMarkedNumber { get; set; }
        public string FrontTrailerPlate { get; set; }
        public string FrontTrailerMarkedNumber { get; set; }
        public string RearTrailerPlate { get; set; }
        public string RearTrailerMarkedNumber { get; set; }

        public int CropYear { get; set; }
    }
}
