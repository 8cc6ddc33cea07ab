/*
 * Holds the API timeout in seconds, defaulting to thirty unless set.
 */
namespace ZENLARIX.Mobile.DataAccess;

public class ApiProviderSettings
{
    public int TimeoutSeconds { get; set; } = 30;
}
