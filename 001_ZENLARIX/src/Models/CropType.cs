/*
 * Enumerates crop types; Almonds, at one, is its only member.
 */
namespace ZENLARIX.Models
{
    public enum CropType
    {
        Almonds = 1
    }
}
