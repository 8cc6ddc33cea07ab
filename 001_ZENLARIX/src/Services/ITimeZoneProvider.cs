/*
 * Returns a TimeZoneInfo through an interface, so it can be swapped.
 */
namespace ZENLARIX.Services;

public interface ITimeZoneProvider
{
    TimeZoneInfo GetTimeZone();
}
