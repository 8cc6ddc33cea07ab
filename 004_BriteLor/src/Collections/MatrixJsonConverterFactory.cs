/*
 * Lets System.Text.Json handle generic Matrix types. CanConvert admits only closed generics whose
 * definition is Matrix<> or Matrix<,,>. CreateConverter then builds a MatrixJsonConverter closed
 * over the same type arguments through reflection, and the serializer uses that converter for the
 * type.
 */
using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace BriteLor.Collections
{
    public class MatrixJsonConverterFactory : JsonConverterFactory
    {
        /// <summary>
        /// Chooses the converter by generic argument count: one argument maps to MatrixJsonConverter&lt;T&gt;
        /// and three to MatrixJsonConverter&lt;,,&gt;. The created type must be a JsonConverter with a public
        /// parameterless constructor, or creation or the cast throws.
        /// </summary>
        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            // CanConvert lets through only one- or three-argument definitions, so the final throw
            // is reached only when this method is called directly with another type.
            if (typeToConvert.GetGenericArguments().Count() == 1)
            {
                var tT = typeToConvert.GetGenericArguments()[0];
                return (JsonConverter)Activator.CreateInstance(
                   typeof(MatrixJsonConverter<>).MakeGenericType(tT),
                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new object[] { }, null);
            }
            else  if (typeToConvert.GetGenericArguments().Count() == 3)
            {
                // The three type arguments are passed on in their declared order, so the
                // converter's parameters line up position for position with the matrix's.
                var tRK = typeToConvert.GetGenericArguments()[0];
                var tCK = typeToConvert.GetGenericArguments()[1];
                var tV = typeToConvert.GetGenericArguments()[2];

                return (JsonConverter)Activator.CreateInstance(
                   typeof(MatrixJsonConverter<,,>).MakeGenericType(tRK, tCK, tV),
                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new object[] { }, null);
            }
            else
            {
                throw new NotImplementedException();
            }

        }

        public override bool CanConvert(Type typeToConvert)
        {
            // Non-generic types must be rejected first, because GetGenericTypeDefinition throws
            // InvalidOperationException on a type that is not generic.
            if (!typeToConvert.IsGenericType)
                return false;

            if (typeToConvert.GetGenericTypeDefinition() == typeof(Matrix<>))
                return true;

                if (typeToConvert.GetGenericTypeDefinition() == typeof(Matrix<,,>))
                    return true;

            return false;
        }
    }
}
