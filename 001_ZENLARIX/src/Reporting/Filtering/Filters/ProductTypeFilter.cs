/*
 * Filter on one product type, which is both its serialized value and, through its string form, its
 * displayed text.
 */
using System.Text.Json.Serialization;
using ZENLARIX.Models;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class ProductTypeFilter : Filter
{
    private ProductType myProductType;
    public ProductType ProductType
    {
        get { return myProductType; }
        set
        {
            // Unchanged values return before either notification is raised. On a change, the text
            // is notified before ProductType itself.
            if (myProductType == value) { return; }
            myProductType = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(ProductType));
        }
    }

    [JsonIgnore]
    public override string TextualRepresentation => $"{ProductType}";

    [JsonIgnore]
    public override string Title => "Product Type";
}
