using ZENLARIX.Reporting.Filtering.Filters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace ZENLARIX.Reporting.Filtering
{
    /// <summary>
    /// Holds the serializer options used to save and restore filters, so every Filter round-trips
    /// with its concrete type.
    /// </summary>
    public class FilterJsonSerialization
    {
        public static JsonSerializerOptions FilterSerializationOptions { get; } = new()
        {
            TypeInfoResolver = new FilterJsonTypeResolver()
        };

        /// <summary>
        /// This class enables serialization of our [JsonDerivedType]s in order to serialize the Filter base classes 
        /// without having to globally specify all of the JsonSerializableTypes that the types are derived from. 
        /// See https://learn.microsoft.com/en-us/dotnet/standard/serialization/system-text-json/polymorphism
        /// </summary>
        public class FilterJsonTypeResolver : DefaultJsonTypeInfoResolver
        {
            /// <summary>
            /// Adds polymorphism only when the requested type is exactly Filter, such as an element
            /// of a List&lt;Filter&gt;. Serializing a concrete filter type directly writes no type
            /// marker.
            /// </summary>
            public override JsonTypeInfo GetTypeInfo(Type type, JsonSerializerOptions options)
            {
                JsonTypeInfo jsonTypeInfo = base.GetTypeInfo(type, options);

                Type baseType = typeof(Filter);
                if (jsonTypeInfo.Type == baseType)
                {
                    // Get all of the types in this assembly that implement Filter
                    List<JsonDerivedType> derivedJsonTypes = typeof(Filter).Assembly.GetTypes()
                        .Where(f => typeof(Filter).IsAssignableFrom(f) && !f.IsAbstract)
                        .Select(f => new JsonDerivedType(f, f.Name))
                        .ToList();

                    JsonPolymorphismOptions polymorphismOptions = new()
                    {
                        TypeDiscriminatorPropertyName = "$filter-type",
                        IgnoreUnrecognizedTypeDiscriminators = true,
                        UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FailSerialization
                    };

                    // Add all of the JsonDerivedTypes to the options
                    foreach (JsonDerivedType derivedType in derivedJsonTypes)
                    {
                        polymorphismOptions.DerivedTypes.Add(derivedType);
                    }

                    jsonTypeInfo.PolymorphismOptions = polymorphismOptions;
                }

                return jsonTypeInfo;
            }
        }
    }
}
