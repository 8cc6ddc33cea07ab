/*
 * Groups a grower with its fields for the report on grower fields that have no web users.
 */
using System.Collections.Generic;

namespace ZENLARIX.Reporting.Models.GrowerFieldsWithoutWebUsersReport
{
    public class Field
    {
        public int FieldID { get; set; }

        public string FieldName { get; set; }
    }

    public class GrowerFields
    {
        public string GrowerName { get; set; }

        public int GrowerID { get; set; }

        public IEnumerable<Field> Fields { get; set; }
    }
}
