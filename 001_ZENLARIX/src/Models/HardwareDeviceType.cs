namespace ZENLARIX.Models
{
    /// <summary>
    /// Real values start at one; zero (Unknown) marks a device type not yet chosen.
    /// </summary>
    public enum HardwareDeviceType
    {
        Unknown = 0,
        ApiDevice = 1,
        TcpDevice = 2
    }
}
