/*
 * Carries the printable contents of a tank assignment tag for one load. These include load ID and
 * identifier, ID and text pairs for grower, field, variety, preferred run product type and farming
 * type, default handler, contract number, plant, tank and a timestamp. No value is derived.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ZENLARIX.Reporting.Models
{
    public class TankAssignmentTagModel
    {
        public int ID { get; set; }
        public int LoadID { get; set; }
        public string LoadIdentifier { get; set; }
        public int GrowerID { get; set; }
        public string GrowerName { get; set; }
        public int FieldID { get; set; }
        public string FieldName { get; set; }
        public int StaticVarietyID { get; set; }
        public string StaticVarietyDescription { get; set; }
        public int PreferredRunProductTypeID { get; set; }
        public string PreferredRunProductTypeDescription { get; set; }
        public int FarmingTypeID { get; set; }
        public string FarmingTypeDescription { get; set; }
        public string DefaultHandlerName { get; set; }
        public string ContractNumber { get; set; }
        public int PlantID { get; set; }
        public string PlantDescription { get; set; }
        public string TankDescription { get; set; }
        public DateTimeOffset DTS { get; set; }
    }
}
