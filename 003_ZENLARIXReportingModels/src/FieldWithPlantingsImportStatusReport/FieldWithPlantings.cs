/*
 * Lists a grower's field with its import flag and the plantings on it that were not imported.
 */
using System.Collections.Generic;

namespace ZENLARIX.Reporting.Models.FieldWithPlantingsImportStatusReport
{
    public class FieldWithPlantings
    {
        public int GrowerID { get; set; }

        public string GrowerName { get; set; }

        public int LegacyFieldID { get; set; }

        public string FieldName { get; set; }

        public bool IsImported { get; set; }

        public List<Planting> UnimportedPlantings { get; set; }
    }
}
