/*
 * Holds one dispatched load's delivery date, identifier, grower, field, variety, handler, driver,
 * carrier, and truck and trailer plates with marked numbers. It carries no weights and no logic;
 * every member is a plain settable property.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class DispatchTagModel
    {
        public int ID { get; set; }
        public DateTimeOffset DeliveryDate { get; set; }
        public string LoadIdentifier { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string StaticVarietyDescription { get; set; }
        public string HandlerName { get; set; }
        public string DriverName { get; set; }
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
