using ZENLARIX.Models.Read.Users;
using Microsoft.Maui.Storage;
using System.Globalization;
using System.Threading.Tasks;

namespace ZENLARIX.Mobile;

internal static class Globals
{
    public static bool IsDemo { get; set; }
    public static bool IsTestMode { get; set; }

    public static UserSessionInfo SessionInfo { get; set; }

    public static ZENLARIX.Models.Read.Users.User User { get; set; }

    public static string DefaultWeightUnit { get; set; }

    public static string HullerName { get; set; }

    public static int HullerID { get; set; }

    public static byte[] HullerLogo { get; set; }

    public static int SiteID { get; set; }
    public static bool HasBinToBulk { get; set; }

    private static int _cropYear;
    public static int CropYear {
        get => _cropYear;
        set {
            _cropYear = value;
            // Every assignment raises the event, even when the value is unchanged, and it is
            // raised with a null sender.
            CropYearChanged?.Invoke(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The current crop year as determined by the server's local date.
    /// Use this instead of <c>DateTime.Now.Year</c> when the crop year should
    /// reflect the huller's time zone rather than the device's.
    /// </summary>
    public static int CurrentServerCropYear { get; set; }

    public static event EventHandler<EventArgs> CropYearChanged;

    /// <summary>
    /// Core version.
    /// </summary>
    public static readonly Version CORE_VERSION = new("1.0.0.1");

    public static CultureInfo UserDefinedCulture { get; set; }

    public static CultureInfo ServerDefinedCulture { get; set; }

    public static TimeZoneInfo ServerTimeZoneInfo { get; set; }

    /// <summary>
    /// Process-wide cache, so later calls return the same string without touching storage.
    /// </summary>
    private static string cachedDeviceIdentifier = null;

    internal static async Task<string> GetDeviceIdentifier()
    {
        // Only a non-null cached value short-circuits, so the first call always goes to secure
        // storage; concurrent first calls can both reach it before either caches.
        if (cachedDeviceIdentifier != null)
        {
            return cachedDeviceIdentifier;
        }

        string hardwareID = null;

        // If Hardware ID is null, generate/retrieve persistent identifier
        if (hardwareID == null)
        {
            // The identifier survives restarts through secure storage; a missing key yields null,
            // which is the only case that creates and saves a new GUID.
            var storedId = await SecureStorage.GetAsync("DeviceIdentifier");
            if (storedId == null)
            {
                hardwareID = Guid.NewGuid().ToString();
                await SecureStorage.SetAsync("DeviceIdentifier", hardwareID);
            }
            else
            {
                hardwareID = storedId;
            }
        }

        // Prepend "M_" to indicate it's a Mobile/MAUI device
        hardwareID = $"M_{hardwareID.ToUpperInvariant()}";

        // Cache the result
        cachedDeviceIdentifier = hardwareID;

        return hardwareID;
    }
}
