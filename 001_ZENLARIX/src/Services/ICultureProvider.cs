/*
 * Returns a CultureInfo through an interface, so callers can swap it.
 */
using System.Globalization;

namespace ZENLARIX.Services;

public interface ICultureProvider
{
    CultureInfo GetCulture();
}
