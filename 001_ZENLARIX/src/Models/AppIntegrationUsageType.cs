/*
 * Enumerates two app integration usages, numbered from one, so zero matches no member.
 */
namespace ZENLARIX.Models
{
    public enum AppIntegrationUsageType
    {
        ActiveOverview = 1,
        TankControl = 2
    }
}
