/*
 * Uses reflection to check the resource class: every public static string property must return
 * text that isn't blank, and the required-input format must put its argument in place.
 */
using System.Reflection;
using BriteLor.Properties;

namespace BriteLor.Localization.Tests;

public class StringsTests
{
    [Fact]
    public void EveryStringPropertyLoadsText()
    {
        var properties = typeof(Strings).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string)).ToList();

        var empty = properties.Where(p => string.IsNullOrWhiteSpace((string)p.GetValue(null))).Select(p => p.Name).ToList();

        // This guard matters because without it, a filter that found no properties would let the
        // next check pass with nothing tested.
        Assert.NotEmpty(properties);
        Assert.Empty(empty);
    }

    [Fact]
    public void FormatStringFormatsItsArgument()
    {
        Assert.Equal("Address Line 1 is required.", string.Format(Strings.ErrorMissingRequiredInputFormat, Strings.AddressLine1));
    }
}
