/*
 * Date filter with optional start and end bounds. Either side may be null, and the wording of the
 * displayed text depends on which bounds are present.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class DateRangeFilter : Filter
{
    private DateTime? myStartDate;
    private DateTime? myEndDate;

    public DateTime? StartDate
    {
        get
        {
            return myStartDate;
        }
        set
        {
            // Nullable comparison: null over null, or an equal date, returns early without
            // notifying.
            if (myStartDate == value) { return; }

            myStartDate = value;
            // TextualRepresentation is derived from both dates, so it is notified alongside the
            // changed property.
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(StartDate));
        }
    }

    public DateTime? EndDate
    {
        get
        {
            return myEndDate;
        }
        set
        {
            if (myEndDate == value) { return; }

            myEndDate = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(EndDate));
        }
    }

    [JsonIgnore]
    public override string TextualRepresentation
    {
        get
        {
            // Format MM/dd/yyyy uses the current culture, where "/" becomes that culture's date
            // separator. A start-only bound reads "After …" and an end-only bound reads "Before
            // …".
            if (StartDate.HasValue && EndDate.HasValue)
            {
                return "Between " + StartDate.Value.ToString("MM/dd/yyyy") + " and " + EndDate.Value.ToString("MM/dd/yyyy");
            }

            if (StartDate.HasValue)
            {
                return "After " + StartDate.Value.ToString("MM/dd/yyyy");
            }

            if (EndDate.HasValue)
            {
                return "Before " + EndDate.Value.ToString("MM/dd/yyyy");
            }

            // With neither bound set the text is empty.
            return string.Empty;
        }
    }

    [JsonIgnore]
    public override string Title => "Date Range";
}
