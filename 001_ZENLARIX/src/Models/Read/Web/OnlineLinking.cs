/*
 * Links an online grower ID to a local grower ID and field ID, read from JSON with every int also
 * accepting numeric strings.
 */
using System;
using System.Text.Json.Serialization;

namespace ZENLARIX.Models.Read.Web;

public class OnlineLinking
{
    [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
    public int LinkID { get; set; }

    [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
    public int OnlineGrowerID { get; set; }

    [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
    public int LocalGrowerID { get; set; }

    [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
    public int LocalFieldID { get; set; }

    /// <summary>
    /// AuditID has no number handling; it must arrive as a GUID string.
    /// </summary>
    public Guid AuditID { get; set; }
}
