namespace ZENLARIX.Utilities;

/// <summary>
/// A span of dates for filtering; a null end leaves the range open.
/// </summary>
public class DateRange
{
    public DateTime? StartDate { get; init; }
    public DateTime? EndDate { get; init; }
}
