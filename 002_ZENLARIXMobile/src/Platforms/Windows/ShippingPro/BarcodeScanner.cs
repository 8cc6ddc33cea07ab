using System.IO.Ports;
using Microsoft.Maui.Storage;

namespace ZENLARIX.Mobile.Platforms.Windows.ShippingPro;

/// <summary>
/// The station's serial barcode scanner on the COM port and baud rate Settings keeps: each line it sends
/// (ended by CR) is one scan. The port is opened by the first page that listens and stays open.
/// </summary>
public static class BarcodeScanner
{
    private static SerialPort port;

    public static event EventHandler<string> BarcodeScanned;

    public static async Task Open()
    {
        if (port != null)
            return;
        port = new SerialPort(await SecureStorage.GetAsync("COMPort") ?? "COM7",
            int.TryParse(await SecureStorage.GetAsync("BaudRate"), out int baudRate) ? baudRate : 9600) { NewLine = "\r" };
        port.DataReceived += (sender, e) => BarcodeScanned?.Invoke(sender, port.ReadLine().Trim());
        port.Open();
    }
}
