/*
 * A minimal model with an integer ID and name and description text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZENLARIX.Reporting.Models
{
    public class Test
    {
        public int ID { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
    }
}
