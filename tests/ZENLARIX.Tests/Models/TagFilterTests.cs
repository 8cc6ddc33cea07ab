/*
 * Tests the tag-matching helpers on Inventory and the summary text of EntitySelectionTagFilter.
 * Tagged builds an item with a flag tag holding an empty value and a count tag holding "12"; Other
 * is never attached.
 */
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Tagging;
using ZENLARIX.Reporting.Filtering.Filters;

namespace ZENLARIX.Tests.Models;

public class TagFilterTests
{
    private static readonly TagDefinition Flag = new() { ID = 1 };
    private static readonly TagDefinition Count = new() { ID = 2 };
    private static readonly TagDefinition Other = new() { ID = 3 };

    private static Inventory Tagged() => new()
    {
        Tags = [new Tag { TagDefinitionID = 1, TagDefinition = Flag, Value = "" }, new Tag { TagDefinitionID = 2, TagDefinition = Count, Value = "12" }]
    };

    [Fact]
    public void BooleanFilter_MatchesPresenceAndNeverAnUntaggedItem()
    {
        Assert.True(Tagged().MatchesBooleanFilter(Flag));
        Assert.True(Tagged().MatchesBooleanFilter(Other, equals: false));
        Assert.False(Tagged().MatchesBooleanFilter(Other));
        Assert.False(new Inventory { Tags = [] }.MatchesBooleanFilter(Flag, equals: false));
    }

    /// <summary>
    /// The bound is strict: 12 &gt; 12 is false.
    /// </summary>
    [Theory]
    [InlineData(10, true)]
    [InlineData(12, false)]
    public void IntegralFilter_ParsesTheTagValue(int lowerBound, bool expected)
    {
        Assert.Equal(expected, Tagged().MatchesIntegralFilter(Count, v => v > lowerBound));
        // A tag the item lacks fails even when the predicate always returns true.
        Assert.False(Tagged().MatchesIntegralFilter(Other, v => true));
    }

    [Fact]
    public void TextFilter_AppliesThePredicateToTheValue()
    {
        Assert.True(Tagged().MatchesTextFilter(Count, v => v == "12"));
        Assert.False(Tagged().MatchesTextFilter(Count, v => v == "13"));
    }

    [Fact]
    public void TagFilterSummary_IsEmptyForANewFilterAndJoinsTheTags()
    {
        Assert.Equal("", new EntitySelectionTagFilter().TextualRepresentation);
        // The tags are joined with " && ", and the operator, value and " (Excluding)" follow the
        // tag's name.
        Assert.Equal("Flag && Count: (>) 5 (Excluding)", new EntitySelectionTagFilter
        {
            Tags = [new TagOption { TagDefinitionName = "Flag" }, new TagOption { TagDefinitionName = "Count", FilterOperator = ">", FilterValue = "5", IsExcluding = true }]
        }.TextualRepresentation);
    }
}
