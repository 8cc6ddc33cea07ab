/*
 * Holds a field identifier and name for grower field listings.
 */
namespace ZENLARIX.Reporting.Models.Growers.GrowerFields
{
    public class FieldModel
    {
        public int FieldID { get; set; }

        public string FieldName { get; set; }
    }
}
