// Stand-in for the system's API server: its own small in-memory answers for the module calls that the app's live
// screens make and its demo modules leave out or throw on. ApiDispatcher finds a class here by the interface's name
// without the I (IUserModule: UserModule) and a method by name and parameter types; everything else goes to the
// app's demo module.
using System.Globalization;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Read.ActiveOverviews;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Trucking;
using ZENLARIX.Models.Read.Users;
using ZENLARIX.Models.Write;
using ZENLARIX.Models.Write.Stat;
using SystemSetting = ZENLARIX.Models.SystemSetting;

namespace ZENLARIX.Server.Modules;

public class AuthenticationModule(Sessions sessions)
{
    public Task<string> CompleteDeviceLink(string hash, string nonce, DeviceInformation deviceInfo)
    {
        Console.WriteLine($"Linked device {deviceInfo?.Identifier} ({deviceInfo?.Name}).");
        return Task.FromResult(sessions.LinkDevice(hash, nonce));
    }

    public Task<LoginResult> LoginViaToken(string refreshToken) => Task.FromResult(new LoginResult
    {
        AuthToken = sessions.Login(refreshToken),
        RefreshToken = refreshToken,
        UserInfo = new UserSessionInfo { DeviceID = 1, UserID = UserModule.StandInUser.ID, Username = UserModule.StandInUser.Username }
    });
}

public class UserModule
{
    /// <summary>The one user of the stand-in: an administrator, so every screen is open.</summary>
    public static readonly User StandInUser = new() { ID = 1, Name = "Stand-in User", Username = "standin", IsAdministrator = true, UserRoles = [] };

    public Task<User> WhoAmI() => Task.FromResult(StandInUser);
}

public class SystemSettingsModule
{
    /// <summary>Settings not listed here read "0" (off).</summary>
    private static readonly Dictionary<SystemSetting, string> values = new() { [SystemSetting.DefaultWeightUnit] = "LB" };

    public Task<Dictionary<SystemSetting, string>> LoadSettingValues(IEnumerable<SystemSetting> settings) =>
        Task.FromResult(settings.Distinct().ToDictionary(s => s, s => values.GetValueOrDefault(s, "0")));

    public Task<byte[]> LoadSettingBytes(SystemSetting setting) => Task.FromResult<byte[]>(null);

    public Task<CustomCultureInfo> LoadServerCultureInformation()
    {
        var format = CultureInfo.GetCultureInfo("en-US").DateTimeFormat;
        return Task.FromResult(new CustomCultureInfo
        {
            Code = "en-US",
            ShortDatePattern = format.ShortDatePattern,
            LongDatePattern = format.LongDatePattern,
            ShortTimePattern = format.ShortTimePattern,
            LongTimePattern = format.LongTimePattern
        });
    }
}

public class TrailerModule
{
    public Task<IEnumerable<Trailer>> Load(TrailerFilters filters, RetiredStatus retiredStatus) => Task.FromResult<IEnumerable<Trailer>>(
    [
        new Trailer { ID = 1, MarkedNumber = "F1", LicensePlate = "FRONT 1", MarkedNumberAndLicensePlateNumber = "F1 (FRONT 1)", IsFrontTrailer = true, IsIncoming = true },
        new Trailer { ID = 2, MarkedNumber = "R1", LicensePlate = "REAR 1", MarkedNumberAndLicensePlateNumber = "R1 (REAR 1)", IsIncoming = true }
    ]);
}

public class ActiveOverviewModule
{
    private readonly List<ActiveOverview> overviews = [new ActiveOverview { ID = 1, Description = "Active overview 1" }];

    public Task<IEnumerable<ActiveOverview>> Load() => Task.FromResult<IEnumerable<ActiveOverview>>(overviews);

    public Task RemoteNextLayout(int activeOverviewID) => MoveLayout(activeOverviewID, 1);

    public Task RemotePreviousLayout(int activeOverviewID) => MoveLayout(activeOverviewID, -1);

    private Task MoveLayout(int activeOverviewID, int step)
    {
        foreach (var overview in overviews.Where(o => o.ID == activeOverviewID))
            overview.LayoutIndex += step;
        return Task.CompletedTask;
    }
}

public class LoggingModule
{
    public Task LogError(ErrorLog log)
    {
        Console.Error.WriteLine($"App error: {System.Text.Json.JsonSerializer.Serialize(log)}");
        return Task.CompletedTask;
    }
}

public class MediaModule
{
    private readonly Dictionary<Guid, List<(Guid ID, Media Media)>> groups = new();

    public Task<Guid?> SaveMedia(List<Media> imagesToSave, bool paginateScans, int mediaType, string mimeType, Guid? overrideAuditID)
    {
        var groupID = Guid.NewGuid();
        lock (groups)
            groups[groupID] = imagesToSave.Select(m => (Guid.NewGuid(), m)).ToList();
        return Task.FromResult<Guid?>(groupID);
    }

    public Task<IEnumerable<Media>> LoadMediaByGroupID(Guid mediaGroupID)
    {
        lock (groups)
            return Task.FromResult(groups.GetValueOrDefault(mediaGroupID, []).Select(m => m.Media).ToList().AsEnumerable());
    }

    public Task<byte[]> LoadMediaByID(Guid mediaID)
    {
        lock (groups)
            return Task.FromResult(groups.Values.SelectMany(g => g).FirstOrDefault(m => m.ID == mediaID).Media?.Data);
    }
}

public class OutboundShippingModule
{
    private int lastShipmentID = 1000;

    public Task<int> SaveOutboundShipmentWithTruckingInfo(Models.Write.OutboundShipping.OutboundShipment model, List<int> inventoryIDs, int truckingInfoID) =>
        Task.FromResult(model.ID != 0 ? model.ID : Interlocked.Increment(ref lastShipmentID));
}

public class PlantManagementModule(PlantStates plants)
{
    public Task<PlantState> LoadPlantState(int plantID) => plants.Load(plantID);
}
