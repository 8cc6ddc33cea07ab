using System.Net.Http.Json;
using ZENLARIX.Models.Read.Web;

namespace ZENLARIX.Utilities;

/// <summary>
/// Calls the online grower portal, where growers' web users and their links to local fields live.
/// The portal is outside this system: BaseAddress (a setting, e.g. "https://portal.example/api/")
/// says where it answers.
/// </summary>
public static class WebApiCalls
{
    private static readonly HttpClient Client = new();

    public static Uri BaseAddress { get; set; }

    /// <summary>
    /// The portal users linked to this huller's growers for the crop year.
    /// </summary>
    public static async Task<IEnumerable<LinkedUser>> GetAllLinkedUsers(int hullerID, int cropYear) =>
        await Client.GetFromJsonAsync<List<LinkedUser>>(new Uri(BaseAddress, $"hullers/{hullerID}/linkedusers?cropYear={cropYear}"));

    /// <summary>
    /// The links between those online growers and this huller's local growers and fields.
    /// </summary>
    public static async Task<IEnumerable<OnlineLinking>> GetAllUsersOnlineLinks(int hullerID, IEnumerable<int> onlineGrowerIDs)
    {
        var response = await Client.PostAsJsonAsync(new Uri(BaseAddress, $"hullers/{hullerID}/onlinelinks"), onlineGrowerIDs);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<List<OnlineLinking>>();
    }
}
