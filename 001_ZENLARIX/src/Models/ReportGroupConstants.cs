namespace ZENLARIX.Models;

/// <summary>
/// Names of the report menu's groups and tabs; a handler's static ReportGroups lists the
/// (group, tab) pairs it appears under.
/// </summary>
public static class ReportGroupConstants
{
    public const string LOADS = "Loads";
    public const string LOADS_NET = "Net Weights";
    public const string RUNS = "Runs";
    public const string STOCKPILE = "Stockpile";
    public const string TANKS = "Tanks";
    public const string OTHER = "Other";
}
