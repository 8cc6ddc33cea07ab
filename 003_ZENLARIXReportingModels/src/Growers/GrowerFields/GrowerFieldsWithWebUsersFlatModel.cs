namespace ZENLARIX.Reporting.Models.Growers.GrowerFields
{
    /// <summary>
    /// One local grower field linked to one online user account.
    /// </summary>
    public class GrowerFieldsWithWebUsersFlatModel
    {
        public int GrowerID { get; set; }

        public int FieldID { get; set; }

        public string GrowerName { get; set; }

        public string FieldName { get; set; }

        public int UserID { get; set; }

        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }
    }
}
