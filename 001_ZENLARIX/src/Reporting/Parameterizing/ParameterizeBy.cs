/*
 * Class attribute, repeatable on one class, pairing a required Type with an optional builder Type
 * override and a free-form Parameters object.
 */
namespace ZENLARIX.Reporting.Parameterizing;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class ParameterizeBy : Attribute
{
    public Type Type { get; }
    public Type? OverrideParameterBuilder { get; set; }
    public object? Parameters { get; set; }

    public ParameterizeBy(Type type, Type? overrideParameterBuilder = null)
    {
        Type = type;
        OverrideParameterBuilder = overrideParameterBuilder;
    }
}
