namespace ZENLARIX.Reporting.Models.GrowerLabelsReport
{
    /// <summary>
    /// One mailing label: the grower's name and postal address.
    /// </summary>
    public class GrowerLabel
    {
        public int GrowerID { get; set; }

        public string GrowerName { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }
    }
}
