/*
 * Enumerates full-search report kinds for loads, inventory and runs, numbered from one.
 */
namespace ZENLARIX.Models
{
    public enum DynamicReportType
    {
        FullSearchLoad = 1,
        FullSearchInventory = 2,
        FullSearchRun = 3
    }
}
