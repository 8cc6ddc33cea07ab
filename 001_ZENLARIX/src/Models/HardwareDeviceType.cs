namespace ZENLARIX.Models
{
    /// <summary>
    /// Values start at one; zero is not a defined device type.
    /// </summary>
    public enum HardwareDeviceType
    {
        ApiDevice = 1,
        TcpDevice = 2
    }
}
