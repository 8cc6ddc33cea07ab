/*
 * Enumerates fumigation states, numbered from one, so zero matches no member.
 */
namespace ZENLARIX.Models
{
    public enum FumigationStatus
    {
        Fumigated = 1,
        Expired = 2,
        Untreated = 3
    }
}
