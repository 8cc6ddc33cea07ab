
/*
 * Media kinds; GenericMedia is one, so zero names no member.
 */
namespace ZENLARIX.Models;

public enum MediaType : int
{
    GenericMedia = 1
}
