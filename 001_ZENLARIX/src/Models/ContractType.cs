/*
 * Enumerates the Fixed and Pool contract types, numbered from one, so zero matches no member.
 */
namespace ZENLARIX.Models
{
    public enum ContractType
    {
        Fixed = 1,
        Pool = 2
    }
}
