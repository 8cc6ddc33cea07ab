/*
 * TagOption extends TagOptionFilter with display fields and builds a string for each tag, and
 * EntitySelectionTagFilter joins those strings into its own text. The filter serializes EntityType
 * and Tags. TagOption's computed display properties carry no JsonIgnore, so System.Text.Json
 * writes them out too.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class TagOption : TagOptionFilter
    {
        public string TagColor { get; set; }

        public string TagDefinitionName { get; set; }

        public string FilterOperatorDisplayText
        {
            get
            {
                // The operator is wrapped in parentheses, so ">" becomes "(>)". A null or empty
                // operator gives an empty string.
                if (string.IsNullOrEmpty(FilterOperator)) { return string.Empty; }

                return "(" + FilterOperator + ")";
            }
        }

        public string DisplayText
        {
            get
            {
                // With no FilterValue only the tag name is shown. Otherwise, name "Size", operator
                // ">" and value "10" give "Size: (>) 10", and an empty operator leaves two spaces
                // after the colon.
                if (string.IsNullOrEmpty(FilterValue))
                {
                    return TagDefinitionName;
                }
                return $"{TagDefinitionName}: {FilterOperatorDisplayText} {FilterValue}";
            }
        }

        public string FilterString
        {
            get { return DisplayText + (IsExcluding ? " (Excluding)" : string.Empty); }
        }
    }

    public class EntitySelectionTagFilter : Filter
    {
        private TagEntityTypes myEntityType;
        public TagEntityTypes EntityType
        {
            get { return myEntityType; }
            set
            {
                if (myEntityType == value) { return; }

                myEntityType = value;

                // EntityType is not part of the text, so TextualRepresentation is not notified.
                NotifyPropertyChanged(nameof(EntityType));
            }
        }

        private IEnumerable<TagOption> myTags;
        public IEnumerable<TagOption> Tags
        {
            get { return myTags; }
            set
            {
                if (Equals(myTags, value)) { return; }

                myTags = value;

                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(Tags));
            }
        }

        /// <summary>
        /// Joins each tag's FilterString with " &amp;&amp; ", and is empty while no tags are set.
        /// </summary>
        [JsonIgnore]
        public override string TextualRepresentation =>
            string.Join(" && ", Tags?.Select(x => x.FilterString) ?? []);

        [JsonIgnore]
        public override string Title => "Tag";
    }
}
