/*
 * Shares JSON options whose resolver makes ReportParameter values polymorphic. When
 * System.Text.Json builds the ReportParameter contract, the resolver adds every concrete subtype
 * found in this assembly, keyed by simple class name. Serializer calls must pass these options to
 * get the discriminator.
 */
using ZENLARIX.Reporting.Parameterizing.Parameters;
using System.Data;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace ZENLARIX.Reporting.Parameterizing;
public class ReportParameterJsonSerialization
{
    public static JsonSerializerOptions ReportParameterSerializationOptions { get; } = new()
    {
        TypeInfoResolver = new ReportParameterJsonTypeResolver(),
    };

    public class ReportParameterJsonTypeResolver : DefaultJsonTypeInfoResolver
    {
        public override JsonTypeInfo GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            JsonTypeInfo typeInfo = base.GetTypeInfo(type, options);
            // Only the exact declared type gets this; a property typed as a subclass is written
            // without a discriminator.
            if (typeInfo.Type == typeof(ReportParameter))
            {
                // ReportParameter itself qualifies, being non-abstract;
                // FieldVarietyGroupingParameter gets discriminator
                // "FieldVarietyGroupingParameter".
                var derivedTypes = Assembly.GetExecutingAssembly().GetTypes()
                    .Where(f => typeof(ReportParameter).IsAssignableFrom(f) && !f.IsAbstract)
                    .Select(f => new JsonDerivedType(f, f.Name))
                    .ToList();

                // Unknown discriminators read as the base type; writing an unlisted runtime type
                // throws.
                typeInfo.PolymorphismOptions = new JsonPolymorphismOptions
                {
                    TypeDiscriminatorPropertyName = "$reportparameter-type",
                    IgnoreUnrecognizedTypeDiscriminators = true,
                    UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FailSerialization,
                };
                foreach (var derivedType in derivedTypes)
                    typeInfo.PolymorphismOptions.DerivedTypes.Add(derivedType);
            }

            return typeInfo;
        }
    }
}
