/*
 * Serializes a matrix by copying it into a flat object of row keys, column keys and a cell list,
 * and rebuilds it from that object. The string-keyed converter hands both directions to the
 * three-key converter's FromFlat and ToFlat, so both converters share one path. Both directions
 * pass through WithFields because the cell keys are value tuples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BriteLor.Collections
{
    /// <summary>
    /// Reads and writes a Matrix&lt;T&gt; as MatrixFlat&lt;T&gt;.
    /// </summary>
    public class MatrixJsonConverter<T> : JsonConverter<Matrix<T>>
    {
        public override Matrix<T> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return MatrixJsonConverter<string, string, T>.FromFlat<Matrix<T>>(ref reader, options);
        }

        public override void Write(Utf8JsonWriter writer, Matrix<T> value, JsonSerializerOptions options)
        {
            MatrixJsonConverter<string, string, T>.ToFlat(writer, value, options);
        }
    }

    /// <summary>
    /// Reads and writes a Matrix&lt;TRowKey, TColKey, TValue&gt; as MatrixFlat&lt;TRowKey, TColKey, TValue&gt;.
    /// The (row, column) keys of MatrixFlat.Values are value tuples, which serialize only with IncludeFields.
    /// </summary>
    public class MatrixJsonConverter<TRowKey, TColKey, TValue> : JsonConverter<Matrix<TRowKey, TColKey, TValue>>
    {
        public override Matrix<TRowKey, TColKey, TValue> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return FromFlat<Matrix<TRowKey, TColKey, TValue>>(ref reader, options);
        }

        public override void Write(Utf8JsonWriter writer, Matrix<TRowKey, TColKey, TValue> value, JsonSerializerOptions options)
        {
            ToFlat(writer, value, options);
        }

        private static JsonSerializerOptions WithFields(JsonSerializerOptions options)
        {
            // Returns the caller's options as they are when fields are already included; otherwise
            // it copies them, so the caller's options object is never changed.
            return options.IncludeFields ? options : new JsonSerializerOptions(options) { IncludeFields = true };
        }

        /// <summary>
        /// The new() constraint lets the string-keyed matrix and the three-key matrix share this
        /// method, each built as its own type.
        /// </summary>
        internal static TMatrix FromFlat<TMatrix>(ref Utf8JsonReader reader, JsonSerializerOptions options)
            where TMatrix : Matrix<TRowKey, TColKey, TValue>, new()
        {
            var flat = JsonSerializer.Deserialize<MatrixFlat<TRowKey, TColKey, TValue>>(ref reader, WithFields(options));
            // A JSON null gives a null matrix, not an empty one.
            if (flat == null)
                return null;

            // Rows and columns are filled before the cells so their saved order is kept; the
            // indexer then finds those keys already listed, and a key that appears only in Values
            // is appended after them.
            var matrix = new TMatrix();
            // Missing Rows, Columns or Values arrays count as empty.
            foreach (var row in flat.Rows ?? [])
                matrix.Rows.Add(row);
            foreach (var column in flat.Columns ?? [])
                matrix.Columns.Add(column);
            foreach (var cell in flat.Values ?? [])
                matrix[cell.Key.Item1, cell.Key.Item2] = cell.Value;
            return matrix;
        }

        internal static void ToFlat(Utf8JsonWriter writer, Matrix<TRowKey, TColKey, TValue> value, JsonSerializerOptions options)
        {
            var flat = new MatrixFlat<TRowKey, TColKey, TValue>
            {
                Rows = value.Rows.ToList(),
                Columns = value.Columns.ToList(),
                Values = value.Values.ToList()
            };
            JsonSerializer.Serialize(writer, flat, WithFields(options));
        }
    }
}
