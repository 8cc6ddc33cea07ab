// Stands in for the platform's secure storage behind MAUI's SecureStorage (Android Keystore, Windows DPAPI):
// the values are kept in a JSON file on this machine.
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace PhoneHost.Device;

public sealed class FileSecureStorage(string path) : ISecureStorage
{
    private readonly object gate = new();

    public string Path { get; } = path;

    // Asynchronous, as the platform's store is: the caller resumes after the read or write.
    public async Task<string> GetAsync(string key)
    {
        await Task.Yield();
        lock (gate)
            return Read().GetValueOrDefault(key);
    }

    public async Task SetAsync(string key, string value)
    {
        await Task.Yield();
        lock (gate)
        {
            var values = Read();
            values[key] = value;
            Write(values);
        }
    }

    public bool Remove(string key)
    {
        lock (gate)
        {
            var values = Read();
            var removed = values.Remove(key);
            Write(values);
            return removed;
        }
    }

    public void RemoveAll()
    {
        lock (gate)
            Write([]);
    }

    private Dictionary<string, string> Read() =>
        File.Exists(Path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path)) : [];

    private void Write(Dictionary<string, string> values)
    {
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path))!);
        File.WriteAllText(Path, JsonSerializer.Serialize(values));
    }
}
