/*
 * Builds conversion and formatting expressions: null coalescing, string-to-double parsing, and
 * ToString calls with a format string for numbers and DateTime values. Argument types are checked
 * while the tree is built. Unsupported types raise FormulaEngineException at that point, not when
 * the formula runs.
 */
using System;
using System.Linq.Expressions;

namespace QuaveVo.FormulaEngine.Functions
{
    public static class ConversionFunctions
    {
        [FunctionListing(FunctionCategory.TypeConversion, "IfNull(Input, ValueIfNull)", Description = "Returns ValueIfNull if Input is NULL, otherwise returns Input.")]
        public static Expression IfNull(Expression input, Expression valueIfNull)
        {
            // When Input's type cannot hold null, the result is Input itself and ValueIfNull is
            // ignored. Coalesce needs a left side that can be null.
            if (TypeHelper.IsNullAssignable(input.Type))
            {
                if (TypeHelper.IsNullAssignable(valueIfNull.Type))
                {
                    // Both are nullables; typical case
                    var converted = ImplicitTypeConversion.Convert(input, valueIfNull);
                    input = converted.Item1;
                    valueIfNull = converted.Item2;

                    return Expression.Coalesce(input, valueIfNull);
                }
                else // input is nullable but valueIfNull is not, we must coerce
                {
                    // This does the same conversion and coalesce as the branch above. Here the
                    // result also goes through TypeHelper.StripNullable, because the fallback
                    // cannot be null.
                    var converted = ImplicitTypeConversion.Convert(input, valueIfNull);
                    input = converted.Item1;
                    valueIfNull = converted.Item2;

                    return TypeHelper.StripNullable(Expression.Coalesce(input, valueIfNull));
                }
            }
            else
            {
                return input;
            }
        }

        [FunctionListing(FunctionCategory.TypeConversion, "StringToNumber(Input)", Description = "Returns the numeric representation of the given string.")]
        public static Expression StringToNumber(Expression input)
        {
            // double.Parse(string) uses the current culture when the formula runs. It throws
            // FormatException for text that is not a number.
            return Expression.Call(null, typeof(double).GetMethod("Parse", new Type[] { typeof(string) }), input);
        }

        [FunctionListing(FunctionCategory.Text, "FormatNumber(Input, FormatString)", Description = "Returns the text representation of the given number formatted as specified by the format string. \r\nExample: Format(1025.24, \"N0\") => 1,025 \r\nExample: Format(1025.24, \"N3\") => 1,025.240 \r\nExample: Format(1025.24, \"C\") => $1,025.24 \r\nExample: Format(0.542, \"P2\") => 54.20%")]
        public static Expression FormatNumber(Expression input, Expression format)
        {
            // Type checks happen at build time, so a format that is not a string fails before any
            // value is formatted.
            if (format.Type != typeof(string))
            {
                throw new FormulaEngineException("Format must be of type: String");
            }
            if (input.Type == typeof(int) || input.Type == typeof(double))
            {
                // This resolves int.ToString(string) or double.ToString(string), and the format is
                // applied in the current culture.
                return Expression.Call(input, "ToString", null, format);
            }
            else if (input.Type == typeof(int?) || input.Type == typeof(double?))
            {
                // (input == null) ? "" : input.ToString(format);
                return Expression.Condition(
                    Expression.Equal(input, Expression.Constant(null, input.Type)), // if input == null
                    Expression.Constant(""), // then ""
                    Expression.Call(TypeHelper.StripNullable(input), "ToString", null, format) // else input.ToString(...)
                );
            }
            else
            {
                // Any other type, including decimal or long, is rejected.
                throw new FormulaEngineException("Input must be a numeric type.");
            }
        }

        [FunctionListing(FunctionCategory.Text, "FormatDate(Input, FormatString)", Description = "Returns the text representation of the given date formatted as specified by the format string. \r\nExample format: \"MM/dd/yyyy hh:mm:ss tt\" => 06/15/2020 03:25:42 PM")]
        public static Expression FormatDate(Expression input, Expression format)
        {
            // Only non-nullable DateTime is accepted, so a DateTime? input reaches the final
            // throw.
            if (format.Type != typeof(string))
            {
                throw new FormulaEngineException("Format must be of type: String");
            }
            else if (input.Type == typeof(DateTime))
            {
                return Expression.Call(input, "ToString", null, format);
            }
            else
            {
                throw new FormulaEngineException("Input must be a date/time type.");
            }
        }

    }
}
