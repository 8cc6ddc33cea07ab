// Stands in for the ShippingPro station's serial barcode scanner: a pseudo-terminal whose far end is the
// "COM port" the app opens; each scan is written to it as the scanner sends it, the code and a CR.
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace PhoneHost.Device;

public sealed class SerialScanner : IDisposable
{
    private readonly FileStream master;

    /// <summary>The port the app opens (a /dev/pts path), set as the COM port in the app's settings.</summary>
    public string PortName { get; }

    public SerialScanner()
    {
        int fd = posix_openpt(O_RDWR | O_NOCTTY);
        if (fd < 0 || grantpt(fd) != 0 || unlockpt(fd) != 0)
            throw new IOException("No pseudo-terminal for the scanner: errno " + Marshal.GetLastWin32Error());
        PortName = Marshal.PtrToStringAnsi(ptsname(fd));
        master = new FileStream(new SafeFileHandle(fd, true), FileAccess.ReadWrite, 1);
    }

    public void Scan(string code)
    {
        lock (master)
        {
            master.Write(Encoding.ASCII.GetBytes(code + "\r"));
            master.Flush();
        }
    }

    public void Dispose() => master.Dispose();

    private const int O_RDWR = 2, O_NOCTTY = 0x100;

    [DllImport("libc", SetLastError = true)]
    private static extern int posix_openpt(int flags);

    [DllImport("libc")]
    private static extern int grantpt(int fd);

    [DllImport("libc")]
    private static extern int unlockpt(int fd);

    [DllImport("libc")]
    private static extern IntPtr ptsname(int fd);
}
