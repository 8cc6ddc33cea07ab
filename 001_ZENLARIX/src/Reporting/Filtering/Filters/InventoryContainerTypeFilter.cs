/*
 * Filter on one inventory container type. That value is both the serialized state and, through its
 * string form, the displayed text.
 */
using System.Text.Json.Serialization;
using ZENLARIX.Models;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class InventoryContainerTypeFilter : Filter
{
    private InventoryContainerType myInventoryContainerType;
    public InventoryContainerType InventoryContainerType
    {
        get { return myInventoryContainerType; }
        set
        {
            // Equal values return early, so reassigning the current type fires no notifications.
            if (myInventoryContainerType == value) { return; }
            myInventoryContainerType = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(InventoryContainerType));
        }
    }

    [JsonIgnore]
    public override string TextualRepresentation => $"{InventoryContainerType}";

    [JsonIgnore]
    public override string Title => "Inventory Container Type";
}
