using ZENLARIX.Models.Serialization;
using BriteLor.Localization;
using BriteLor.Models.Serialization;

namespace ZENLARIX.Models;

/// <summary>
/// Form the product is handled in. Values start at one, so zero is not a valid product.
/// </summary>
public enum ProductType : int
{
    Kernel = 1,
    Inshell = 2
}
