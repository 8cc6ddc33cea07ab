/*
 * For each interface the Modules data lists, checks every method's parameter types and Task result
 * type. The theory builds a filled JSON sample per type with Sample, deserializes and serializes
 * it twice, and uses Lost to find any sample value the round trip dropped or changed. Exceptions
 * are caught per type, and every failure for one interface is reported together in a single
 * assertion.
 */
using System.Collections;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using ZENLARIX.Api;

namespace ZENLARIX.Tests.Api;

/// <summary>
/// The app sends every module call's arguments as JSON and reads the result back with default
/// System.Text.Json options (002 DataAccess/ApiProvider.cs), so each parameter and return type of
/// the ZENLARIX.Api interfaces must survive a round trip with its values intact.
/// </summary>
public class ApiContractJsonTests
{
    /// <summary>
    /// Only exported interfaces in the ZENLARIX.Api namespace that extend IApiAgreement qualify,
    /// excluding IApiAgreement itself. They are passed as names, sorted, so the case list stays in
    /// the same order.
    /// </summary>
    public static TheoryData<string> Modules()
    {
        var data = new TheoryData<string>();
        foreach (var type in typeof(IApiAgreement).Assembly.GetExportedTypes()
                     .Where(t => t.IsInterface && t.Namespace == "ZENLARIX.Api" && typeof(IApiAgreement).IsAssignableFrom(t) && t != typeof(IApiAgreement))
                     .OrderBy(t => t.Name))
            data.Add(type.Name);
        return data;
    }

    [Theory]
    [MemberData(nameof(Modules))]
    public void ParameterAndReturnTypesRoundTripThroughJson(string module)
    {
        var api = typeof(IApiAgreement).Assembly.GetType("ZENLARIX.Api." + module);
        var failures = new List<string>();
        // On an interface, GetMethods returns only the interface's own methods, not those of
        // IApiAgreement or other base interfaces.
        foreach (var method in api.GetMethods())
        {
            var types = method.GetParameters().Select(p => p.ParameterType).ToList();
            var returned = method.ReturnType;
            // Only Task<T> adds its result type; void, plain Task and any other return type add
            // nothing.
            if (returned.IsGenericType && returned.GetGenericTypeDefinition() == typeof(Task<>))
                types.Add(returned.GetGenericArguments()[0]);
            foreach (var type in types)
            {
                try
                {
                    var sample = Sample(type, [])?.ToJsonString() ?? "null";
                    // The second trip starts from the serializer's own output, so first and second
                    // compare two outputs of the serializer, not the hand-built sample.
                    var first = JsonSerializer.Serialize(JsonSerializer.Deserialize(sample, type), type);
                    var second = JsonSerializer.Serialize(JsonSerializer.Deserialize(first, type), type);
                    if (first != second)
                        failures.Add($"{method.Name}: {type.Name} changes on a second round trip");
                    else if (Lost(JsonNode.Parse(sample), JsonNode.Parse(first)) is string lost)
                        failures.Add($"{method.Name}: {type.Name} loses {lost}");
                }
                catch (Exception e)
                {
                    // Catching here lets one failing type be recorded without hiding the remaining
                    // types and methods.
                    failures.Add($"{method.Name}: {type.Name}: {e.GetType().Name}: {e.Message}");
                }
            }
        }
        Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
    }

    /// <summary>
    /// A JSON value for the type with every settable property filled; a type already being
    /// filled further out is left null.
    /// </summary>
    private static JsonNode Sample(Type type, HashSet<Type> outer)
    {
        // Nullable<T> is sampled as T, so nullable members get a value too.
        type = Nullable.GetUnderlyingType(type) ?? type;
        // "G" is also a valid number and date format, as some getters format with a string property.
        if (type == typeof(string)) return "G";
        // Values avoid the type's default where they can (true, 1, the last enum value), so a
        // property that fails to deserialize shows up as a changed value.
        if (type == typeof(bool)) return true;
        if (type == typeof(char)) return "c";
        // The last declared value as its underlying number, or 0 when the enum declares none.
        if (type.IsEnum) return JsonValue.Create(Convert.ToInt64(Enum.GetValuesAsUnderlyingType(type).Cast<object>().LastOrDefault() ?? 0));
        // The remaining primitives and decimal get 1, which fits every numeric type.
        if (type.IsPrimitive || type == typeof(decimal)) return 1;
        if (type == typeof(DateTime)) return "2024-05-06T07:08:09";
        if (type == typeof(DateTimeOffset)) return "2024-05-06T07:08:09+02:00";
        if (type == typeof(DateOnly)) return "2024-05-06";
        if (type == typeof(TimeOnly)) return "07:08:09";
        if (type == typeof(TimeSpan)) return "01:02:03";
        if (type == typeof(Guid)) return "3f2504e0-4f89-11d3-9a0c-0305e82c3301";
        if (type == typeof(Version)) return "1.2.3";
        // Base64 text, as System.Text.Json writes byte arrays; this check comes before IEnumerable
        // so byte[] is not sampled as an array of numbers.
        if (type == typeof(byte[])) return "AQID";
        // Dictionaries go out as an empty object, so their entries are never filled or checked.
        if (typeof(IDictionary).IsAssignableFrom(type) || type.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>)))
            return new JsonObject();
        if (typeof(IEnumerable).IsAssignableFrom(type))
        {
            // The element type is the array element type, or T from the first IEnumerable<T> among
            // the type's interfaces and the type itself. A non-generic collection gets an empty
            // array.
            var element = type.IsArray ? type.GetElementType() : type.GetInterfaces().Append(type)
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
            // One element is enough because Lost compares only element [0].
            return element != null ? new JsonArray(Sample(element, outer)) : new JsonArray();
        }
        // Add fails when the type is already being filled further out. A reference type then
        // becomes null to end the cycle; a value type becomes an empty object, since null would
        // not fit it.
        if (!outer.Add(type)) return type.IsValueType ? new JsonObject() : null;
        // Constructor parameter names from all constructors, case-insensitive, so get-only
        // properties that a constructor fills still receive a value.
        var constructorParameters = type.GetConstructors().SelectMany(c => c.GetParameters()).Select(p => p.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var result = new JsonObject();
        foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.GetIndexParameters().Length > 0 || property.GetCustomAttribute<JsonIgnoreAttribute>() != null) continue;
            // Skipped unless the value can come back in, through a public setter or a constructor
            // parameter of the same name.
            if (property.SetMethod?.IsPublic != true && !constructorParameters.Contains(property.Name)) continue;
            result[property.GetCustomAttribute<JsonPropertyNameAttribute>()?.Name ?? property.Name] = Sample(property.PropertyType, outer);
        }
        // Removed after filling so the type can appear again in a sibling branch; only real
        // nesting cycles are cut.
        outer.Remove(type);
        return result;
    }

    /// <summary>
    /// The path of the first value given in the sample that is missing or different after the
    /// round trip, or null.
    /// </summary>
    private static string Lost(JsonNode sent, JsonNode received)
    {
        if (sent is JsonObject sentObject)
        {
            // Only names present in the sent object are checked; extra properties in the output
            // are ignored. A null sent value, from a cut cycle, always passes.
            foreach (var (name, value) in sentObject)
            {
                var back = (received as JsonObject)?[name];
                // Leaves must be deep-equal, and a missing property reads as null and so differs.
                // Objects and arrays recurse: sent {"A":{"B":1}} against received {"A":{}} makes
                // the inner call return "B", so this level returns "A".
                if (value is JsonValue ? !JsonNode.DeepEquals(value, back) : Lost(value, back) is not null)
                    return name;
            }
        }
        else if (sent is JsonArray sentArray && sentArray.Count > 0)
            return received is JsonArray { Count: > 0 } receivedArray ? Lost(sentArray[0], receivedArray[0]) : "[0]";
        return null;
    }
}
