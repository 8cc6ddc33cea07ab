/*
 * Round-trips matrices through System.Text.Json with the converter factory registered. A
 * string-keyed matrix must come back with the same rows, columns and values. A matrix with typed
 * keys is written in a flat form that holds key pairs with their values.
 */
using System.Text.Json;
using BriteLor.Collections;

namespace BriteLor.Tests;

public class MatrixTests
{
    private static readonly JsonSerializerOptions Options = new() { Converters = { new MatrixJsonConverterFactory() } };

    [Fact]
    public void A_matrix_survives_a_json_round_trip_with_its_keys()
    {
        var matrix = new Matrix<decimal>();
        matrix["Kernel", "Jan"] = 1.5m;
        matrix["Inshell", "Feb"] = 2m;

        var json = JsonSerializer.Serialize(matrix, Options);
        var back = JsonSerializer.Deserialize<Matrix<decimal>>(json, Options);

        Assert.Equal(matrix.Rows, back.Rows);
        Assert.Equal(matrix.Columns, back.Columns);
        Assert.Equal(matrix.Values, back.Values);
        // A cell that was never set reads as zero, the default value, rather than throwing.
        Assert.Equal(0m, back["Kernel", "Feb"]);
    }

    [Fact]
    public void A_matrix_with_typed_keys_keeps_them_in_the_flat_form()
    {
        var matrix = new Matrix<int, DateOnly, string>();
        matrix[7, new DateOnly(2024, 5, 1)] = "full";

        var json = JsonSerializer.Serialize(matrix, Options);
        // Reading the same JSON into MatrixFlat without the converter shows the stored form, whose
        // only entry is keyed by the (row, column) tuple.
        var flat = JsonSerializer.Deserialize<MatrixFlat<int, DateOnly, string>>(json, new JsonSerializerOptions { IncludeFields = true });
        var back = JsonSerializer.Deserialize<Matrix<int, DateOnly, string>>(json, Options);

        Assert.Equal((7, new DateOnly(2024, 5, 1)), flat.Values.Single().Key);
        Assert.Equal("full", back[7, new DateOnly(2024, 5, 1)]);
    }
}
