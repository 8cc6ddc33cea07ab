/*
 * Abstract base for all report filters: subclasses supply Title, and both display properties stay
 * out of JSON.
 */
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public abstract class Filter : BaseModel
    {
        [JsonIgnore]
        public abstract string Title { get; }

        [JsonIgnore]
        public virtual string TextualRepresentation { get => string.Empty; }
    }
}
