/*
 * Enumerates business and personal email address types, numbered from one.
 */
namespace ZENLARIX.Models
{
    public enum EmailAddressType
    {
        Business = 1,
        Personal = 2
    }
}
