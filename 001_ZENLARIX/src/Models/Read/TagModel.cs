/*
 * Base for models that carry tags, exposing derived views for display and a family of filter
 * tests. Subclasses state their entity type through TagEntityType. Setting Tags notifies each
 * derived view before Tags itself. Each filter scans the current list for tags whose
 * TagDefinitionID equals the given definition's ID.
 */
using ZENLARIX.Models.Read.Tagging;
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Models.Read;

public abstract class TagModel : AuditableModel
{
    private IEnumerable<Tag> _tags = new List<Tag>();

    protected TagModel()
    {
    }

    public abstract TagEntityTypes TagEntityType { get; }

    public IEnumerable<Tag> Tags
    {
        get => _tags;
        set
        {
            // object.Equals on a list compares references. Adding to the same list and assigning
            // it again raises no notifications, so assign a new sequence to refresh the views.
            if (object.Equals(_tags, value))
                return;
            _tags = value;
            NotifyPropertyChanged("TagsShortList");
            NotifyPropertyChanged("TagsOver3");
            NotifyPropertyChanged("OverflowTags");
            NotifyPropertyChanged("HasTags");
            NotifyPropertyChanged("Tags");
        }
    }

    public IEnumerable<Tag> TagsShortList => Tags?.OrderByDescending(t => t.TagDefinition?.Priority).Take(3);

    /// <summary>
    /// With 5 tags, TagsShortList holds the 3 highest priorities, TagsOver3 is 5 - 3 = 2, and
    /// OverflowTags holds the other 2. With 2 tags, TagsOver3 is Max(-1, 0) = 0.
    /// </summary>
    public int TagsOver3 => System.Math.Max(Tags.Count() - 3, 0);

    public IEnumerable<Tag> OverflowTags => Tags.OrderByDescending(tag => tag.TagDefinition.Priority)?.Skip(3);

    public bool HasTags => Tags?.Any() ?? false;

    /// <summary>
    /// A null or empty tag list returns false whatever equals is. Otherwise, equals = false returns
    /// true when no tag uses the definition.
    /// </summary>
    public bool MatchesBooleanFilter(TagDefinition definition, bool equals = true) => Tags != null && Tags.Count() != 0 && Tags.Any(f => f.TagDefinitionID == definition.ID) == equals;

    public bool MatchesEnumFilter(TagDefinition definition, System.Predicate<string> filter) => Tags != null && Tags.Count() != 0 && Tags.Any(f => f.TagDefinitionID == definition.ID && filter(f.Value));

    public bool MatchesTextFilter(TagDefinition definition, System.Predicate<string> filter) => Tags != null && Tags.Count() != 0 && Tags.Any(f => f.TagDefinitionID == definition.ID && filter(f.Value));

    /// <summary>
    /// Because &amp;&amp; short-circuits, int.Parse runs only on tags of the matching definition. A
    /// value it cannot read throws FormatException out of this method instead of counting as a
    /// non-match.
    /// </summary>
    public bool MatchesIntegralFilter(TagDefinition definition, System.Predicate<int> filter) => Tags != null && Tags.Count() != 0 && Tags.Any(f => f.TagDefinitionID == definition.ID && filter(int.Parse(f.Value)));

    public bool MatchesDecimalFilter(TagDefinition definition, System.Predicate<float> filter) => Tags != null && Tags.Count() != 0 && Tags.Any(f => f.TagDefinitionID == definition.ID && filter(float.Parse(f.Value)));

    public bool MatchesDateTimeFilter(TagDefinition definition, System.Predicate<System.DateTime> filter) => Tags != null && Tags.Count() != 0 && Tags.Any(f => f.TagDefinitionID == definition.ID && filter(System.DateTime.Parse(f.Value)));
}
