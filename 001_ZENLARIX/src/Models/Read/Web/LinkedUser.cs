/*
 * Maps a user record read by System.Text.Json into plain properties.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Models.Read.Web;

public class LinkedUser
{
    /// <summary>
    /// AllowReadingFromString accepts both 42 and "42" here. A string that is not a number still
    /// fails deserialization.
    /// </summary>
    [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
    public int OnlineGrowerID { get; set; }

    public string Username { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Email { get; set; }

    public string AddressLine1 { get; set; }

    public string AddressLine2 { get; set; }

    public string PrimaryPhone { get; set; }

    public string CellPhone { get; set; }

    public string City { get; set; }

    public string State { get; set; }

    public string Zip { get; set; }

    /// <summary>
    /// IsValidated is an int, not a bool, so the JSON may carry it as a number or as a numeric
    /// string.
    /// </summary>
    [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
    public int IsValidated { get; set; }
}
