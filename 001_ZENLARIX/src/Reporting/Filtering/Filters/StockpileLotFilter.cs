using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class StockpileLotFilter : Filter
{
    private int myID;
    /// <summary>
    /// The chosen stockpile lot (area). One filter is added per chosen lot.
    /// </summary>
    public int ID
    {
        get { return myID; }
        set
        {
            if (myID == value) { return; }
            myID = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(ID));
        }
    }

    [JsonIgnore]
    public override string TextualRepresentation => $"{ID}";

    [JsonIgnore]
    public override string Title => "Stockpile Lot";
}
