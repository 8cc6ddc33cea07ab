// Stand-in for the system's API server: device links and tokens. Refresh tokens are kept in a file so that a linked
// device is still known after the stand-in restarts; auth tokens live in memory and expire.
using System.Collections.Concurrent;

namespace ZENLARIX.Server;

public class Sessions
{
    private readonly string tokenFile;
    private readonly TimeSpan authTokenLifetime;
    private readonly ConcurrentDictionary<string, DateTime> authTokens = new();
    private readonly HashSet<string> refreshTokens;

    public Sessions(string tokenFile, TimeSpan authTokenLifetime)
    {
        this.tokenFile = tokenFile;
        this.authTokenLifetime = authTokenLifetime;
        refreshTokens = File.Exists(tokenFile) ? [.. File.ReadAllLines(tokenFile)] : [];
    }

    /// <summary>This run's device link: the QR text carries both, CompleteDeviceLink hands them back.</summary>
    public string LinkHash { get; } = Guid.NewGuid().ToString("N");
    public string Nonce { get; } = Guid.NewGuid().ToString("N");

    public string LinkDevice(string hash, string nonce)
    {
        if (hash != LinkHash || nonce != Nonce)
            throw new UnauthorizedAccessException("The device link is not valid.");
        var refreshToken = Guid.NewGuid().ToString("N");
        lock (refreshTokens)
        {
            refreshTokens.Add(refreshToken);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(tokenFile)));
            File.AppendAllLines(tokenFile, [refreshToken]);
        }
        return refreshToken;
    }

    public string Login(string refreshToken)
    {
        lock (refreshTokens)
            if (refreshToken == null || !refreshTokens.Contains(refreshToken))
                throw new UnauthorizedAccessException("The device is not linked.");
        var authToken = Guid.NewGuid().ToString("N");
        authTokens[authToken] = DateTime.UtcNow + authTokenLifetime;
        return authToken;
    }

    public bool IsValid(string authToken) =>
        authToken != null && authTokens.TryGetValue(authToken, out var expires) && expires > DateTime.UtcNow;
}
