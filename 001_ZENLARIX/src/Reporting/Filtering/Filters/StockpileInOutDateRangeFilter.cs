using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

/// <summary>
/// When loads went into a stockpile and when they came out. The stockpile module receives the
/// filter whole; a bound left null does not limit.
/// </summary>
public class StockpileInOutDateRangeFilter : Filter
{
    private DateTime? myInStartDate;
    private DateTime? myInEndDate;
    private DateTime? myOutStartDate;
    private DateTime? myOutEndDate;

    public DateTime? InStartDate
    {
        get { return myInStartDate; }
        set
        {
            if (myInStartDate == value) { return; }
            myInStartDate = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(InStartDate));
        }
    }

    public DateTime? InEndDate
    {
        get { return myInEndDate; }
        set
        {
            if (myInEndDate == value) { return; }
            myInEndDate = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(InEndDate));
        }
    }

    public DateTime? OutStartDate
    {
        get { return myOutStartDate; }
        set
        {
            if (myOutStartDate == value) { return; }
            myOutStartDate = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(OutStartDate));
        }
    }

    public DateTime? OutEndDate
    {
        get { return myOutEndDate; }
        set
        {
            if (myOutEndDate == value) { return; }
            myOutEndDate = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(OutEndDate));
        }
    }

    /// <summary>
    /// For example "In: 09/01/2024 - 09/30/2024, Out: - 10/15/2024"; an open bound is left blank.
    /// </summary>
    [JsonIgnore]
    public override string TextualRepresentation =>
        $"In: {InStartDate:MM/dd/yyyy} - {InEndDate:MM/dd/yyyy}, Out: {OutStartDate:MM/dd/yyyy} - {OutEndDate:MM/dd/yyyy}";

    [JsonIgnore]
    public override string Title => "Stockpile In/Out Dates";
}
