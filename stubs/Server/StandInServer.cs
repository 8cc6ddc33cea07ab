// Stand-in for the system's API server: the host (HTTPS on loopback), its endpoints and the device-link text.
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Nodes;
using BriteLor.Utilities;
using ZENLARIX.Models.Read.Plants;

namespace ZENLARIX.Server;

public static class StandInServer
{
    /// <summary>
    /// Builds the server. Its address comes from --urls (default https://127.0.0.1:0, a free port); the certificate
    /// from CertificateDirectory (server.crt and server.key, made by make-cert.sh).
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var certificateDirectory = builder.Configuration["CertificateDirectory"]
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".zenlarix-server");
        if (builder.Configuration[WebHostDefaults.ServerUrlsKey] == null)
            builder.WebHost.UseUrls("https://127.0.0.1:0");
        builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https =>
            https.ServerCertificate = X509Certificate2.CreateFromPemFile(
                Path.Combine(certificateDirectory, "server.crt"), Path.Combine(certificateDirectory, "server.key"))));
        builder.Services.AddSingleton(new Sessions(builder.Configuration["TokenFile"] ?? Path.Combine(certificateDirectory, "refresh-tokens.txt"),
            TimeSpan.FromMinutes(builder.Configuration.GetValue("AuthTokenMinutes", 60))));
        builder.Services.AddSingleton<PlantStates>();
        builder.Services.AddSingleton<ApiDispatcher>();
        foreach (var module in ApiDispatcher.StandInModules)
            builder.Services.AddSingleton(module);
        // The app reads group events with System.Text.Json's defaults, so payloads keep their PascalCase names.
        builder.Services.AddSignalR().AddJsonProtocol(o => o.PayloadSerializerOptions = ApiDispatcher.WireOptions);

        var app = builder.Build();
        // Every call but the authentication ones carries a live auth token; a stale or unknown one answers 419.
        app.Use(async (context, next) =>
        {
            var path = context.Request.Path;
            if ((path.StartsWithSegments("/Api") && !path.StartsWithSegments("/Api/Authentication") || path.StartsWithSegments("/MainHub"))
                && !context.RequestServices.GetRequiredService<Sessions>().IsValid(context.Request.Headers["ZENLARIX-Auth-Token"]))
            {
                context.Response.StatusCode = 419;
                await context.Response.WriteAsync("The auth token has expired.");
                return;
            }
            await next();
        });
        // The app probes this to choose its internal address.
        app.MapGet("/", () => "ZENLARIX stand-in server");
        app.MapPost("/Api/{**endpoint}", (HttpContext context, string endpoint, ApiDispatcher dispatcher) => dispatcher.Handle(context, "Api/" + endpoint));
        app.MapHub<MainHub>("/MainHub");
        // A plant's state changes: the body is a PartialPlantState (plain JSON), sent on to the plant's groups. The app
        // replaces a tank whole, so a posted tank keeps the members it leaves out from the plant's current tank.
        app.MapPost("/PlantState/{plantID:int}", async (int plantID, JsonObject body, PlantStates plants) =>
        {
            var current = await plants.Load(plantID);
            foreach (var tank in body["TankStates"]?.AsArray().OfType<JsonObject>() ?? [])
                if (current.TankStates.FirstOrDefault(t => t.ID == (int?)tank["ID"]) is { } was)
                    foreach (var (name, value) in JsonSerializer.SerializeToNode(was)!.AsObject())
                        if (!tank.Any(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)))
                            tank[name] = value?.DeepClone();
            return (await plants.Change(plantID, body.Deserialize<PartialPlantState>(JsonSerializerOptions.Web)!)).SynchronizationCount;
        });
        return app;
    }

    /// <summary>
    /// The text a device-link QR code holds, encrypted as LoginPage decrypts it: the server's address (internal and
    /// external alike) and this run's link hash and nonce.
    /// </summary>
    public static string DeviceLinkText(WebApplication app)
    {
        var address = new Uri(app.Urls.First());
        var sessions = app.Services.GetRequiredService<Sessions>();
        return CryptoSecurity.SymmetricEncrypt(JsonSerializer.Serialize(new
        {
            IntSource = address.Host,
            IntPort = address.Port,
            ExtSource = address.Host,
            ExtPort = address.Port,
            LinkHash = sessions.LinkHash,
            Nonce = sessions.Nonce
        }), "");
    }
}
