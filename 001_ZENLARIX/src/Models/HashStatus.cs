/*
 * Enumerates hash choices; zero is NonHash, so an unset value reads as NonHash, not All.
 */
namespace ZENLARIX.Models
{
    public enum HashStatus
    {
        NonHash = 0,
        Hash = 1,
        All = 2
    }
}
