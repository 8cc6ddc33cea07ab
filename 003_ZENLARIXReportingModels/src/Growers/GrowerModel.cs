/*
 * Holds a grower identifier and display name.
 */
namespace ZENLARIX.Reporting.Models.Growers
{
    public class GrowerModel
    {
        public int ID { get; set; }

        public string GrowerName { get; set; }
    }
}
