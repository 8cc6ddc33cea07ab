
namespace ZENLARIX.Models;

/// <summary>
/// Which trailers an option applies to. Both is one; zero (NoInformation) means none was chosen.
/// </summary>
public enum TrailerOptionType : int
{
    NoInformation = 0,
    Both = 1,
    Front = 2,
    Back = 3
}
