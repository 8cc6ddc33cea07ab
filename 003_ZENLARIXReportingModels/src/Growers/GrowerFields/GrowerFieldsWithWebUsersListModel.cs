using System.Collections.Generic;

namespace ZENLARIX.Reporting.Models.Growers.GrowerFields
{
    /// <summary>
    /// One online user linked to a local grower, with the grower's fields that user is linked to.
    /// </summary>
    public class GrowerFieldsWithWebUsersListModel
    {
        public int GrowerID { get; set; }

        public string GrowerName { get; set; }

        public int UserID { get; set; }

        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public List<FieldModel> Fields { get; set; }
    }
}
