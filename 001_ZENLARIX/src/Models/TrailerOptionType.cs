using BriteLor.Localization;

namespace ZENLARIX.Models;

/// <summary>
/// Which trailers an option applies to. Both is one, so zero matches no option.
/// </summary>
public enum TrailerOptionType : int
{
    Both = 1,
    Front = 2,
    Back = 3
}
