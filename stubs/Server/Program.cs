// Stand-in for the system's API server: starts it and prints the device-link text to scan (or paste) on the phone.
using ZENLARIX.Server;

var app = StandInServer.Build(args);
await app.StartAsync();
Console.WriteLine($"Listening on {string.Join(", ", app.Urls)}");
Console.WriteLine("Device-link text (paste it into the phone host's login scan):");
Console.WriteLine(StandInServer.DeviceLinkText(app));
await app.WaitForShutdownAsync();
