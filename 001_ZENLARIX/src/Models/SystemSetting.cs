
/*
 * Keys for system settings, numbered one to twenty-one without gaps; each names one configurable
 * value, such as culture patterns, weight unit, test mode or invoicing.
 */
namespace ZENLARIX.Models;

public enum SystemSetting : int
{
    HullerName = 1,

    HullerID = 2,

    MaximumConnectedUsers = 3,

    MaximumCustomHandlers = 4,

    Logo = 5,

    SetDirectStockpileLoadLocationInDTS = 6,

    CultureCode = 7,

    ShortDatePattern = 8,

    LongDatePattern = 9,

    ShortTimePattern = 10,

    LongTimePattern = 11,

    DefaultWeightUnit = 12,

    DefautSiteID = 13,

    IsTestMode = 14,

    AllowsSkippingTruckCheckInForCompletedBulk = 15,

    IsCleanWeightInputMode = 16,

    /// <summary>
    /// Shares its name with the LoadsIntoPrecleanerOption enum.
    /// </summary>
    LoadsIntoPrecleanerOptionID = 17,

    FarmingTypeConfiguration = 18,

    IsCoop = 19,

    EnableInvoicing = 20,

    BinToBulkMode = 21
}
