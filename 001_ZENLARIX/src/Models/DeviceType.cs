/*
 * Enumerates desktop and mobile device types, numbered from one, so zero matches no member.
 */
namespace ZENLARIX.Models
{
    public enum DeviceType
    {
        Desktop = 1,
        Mobile = 2
    }
}
