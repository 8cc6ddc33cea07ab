
namespace ZENLARIX.Models;

/// <summary>
/// Form the product is handled in. Real values start at one; zero (Unknown, also named Invalid)
/// marks a product not yet chosen.
/// </summary>
public enum ProductType : int
{
    Unknown = 0,
    Invalid = Unknown,
    Kernel = 1,
    Inshell = 2
}
