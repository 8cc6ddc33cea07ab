/*
 * Tests two string parsers. One splits a card reader's track text into licence fields and a
 * validity flag. The other runs a JavaScript body with Jint, with the input and extra named values
 * in scope, and returns the object it builds as a dictionary.
 */
using BriteLor.StringParsing;
using Jint.Runtime;

namespace BriteLor.Tests;

public class StringParsingTests
{
    [Fact]
    public void Parses_a_drivers_licence_magstripe()
    {
        // Every field asserted below comes from this one sample; a name with no suffix gives an
        // empty string rather than null.
        var data = new DriversLicenseParser().Parse("%XYSpringfield^DOE$JOHN$Q^123 MAIN ST^?;636015011234567=240519800505?");

        Assert.True(data.IsValid);
        Assert.Equal(("XY", "Springfield", "123 MAIN ST"), (data.State, data.City, data.Address));
        Assert.Equal(("DOE", "JOHN", "Q", ""), (data.LastName, data.FirstName, data.MiddleName, data.NameSuffix));
        Assert.Equal(("636015", "A1234567"), (data.IIN, data.LicenseNumber));
        Assert.Equal(new DateTime(2024, 5, 5), data.LicenseExpirationDate);
    }

    [Theory]
    [InlineData("%XY^;E?")]      // the reader's error marker
    [InlineData("not a licence")]
    [InlineData(null)]
    public void Invalid_licence_strings_are_not_valid(string input)
    {
        // Null input gives an invalid result instead of throwing.
        Assert.False(new DriversLicenseParser().Parse(input).IsValid);
    }

    [Fact]
    public void JavaScript_turns_a_string_into_a_dictionary()
    {
        IStringParser<Dictionary<string, object>> parser =
            new JavaScriptStringParser("var p = input.split(','); return { name: p[0].toUpperCase(), qty: Number(p[1]), site: site };");

        var result = parser.Parse("kernel,12", new Dictionary<string, string> { ["site"] = "North" });

        // JavaScript numbers come back as double, so the quantity is 12.0, and site is read from
        // the dictionary passed as the second argument.
        Assert.Equal(new Dictionary<string, object> { ["name"] = "KERNEL", ["qty"] = 12.0, ["site"] = "North" }, result);
    }

    [Fact]
    public void A_script_error_is_thrown()
    {
        var parser = new JavaScriptStringParser("throw new Error('bad input: ' + input);");

        // An error thrown by the script reaches the caller as Jint's JavaScriptException, carrying
        // the script's message.
        var error = Assert.Throws<JavaScriptException>(() => parser.Parse("x"));
        Assert.Contains("bad input: x", error.Message);
    }
}
