/*
 * Builds expression-tree nodes for the text functions of the formula language by binding to
 * System.String methods and properties. All of them except StringJoin are instance calls or
 * property reads on the first argument, so a null text throws NullReferenceException when the tree
 * runs. StringJoin is a static call. StringLines yields a string array, which fits the
 * IEnumerable<string> parameter that StringJoin binds to, so the two compose.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaveVo.FormulaEngine.Functions
{
    public static class StringFunctions
    {
        [FunctionListing(FunctionCategory.Text, "StringContains(TextToSearch, TextToFind)", Description = "Returns true if TextToSearch contains TextToFind, false otherwise.")]
        public static Expression StringContains(Expression haystack, Expression needle)
        {
            // string.Contains(string) compares ordinally, so matching is case-sensitive: "Formula"
            // does not contain "form".
            return Expression.Call(haystack, FunctionHelper.GetMethodInfoByParameterType(typeof(string), "Contains", typeof(string)), needle);
        }

        [FunctionListing(FunctionCategory.Text, "StartsWith(TextToSearch, TextToFind)", Description = "Returns true if TextToSearch starts with TextToFind, false otherwise.")]
        public static Expression StartsWith(Expression haystack, Expression needle)
        {
            // Unlike Contains, StartsWith(string) here and EndsWith(string) below compare with
            // current-culture rules, so results can vary with the culture in effect when the tree
            // runs.
            return Expression.Call(haystack, FunctionHelper.GetMethodInfoByParameterType(typeof(string), "StartsWith", typeof(string)), needle);
        }

        [FunctionListing(FunctionCategory.Text, "EndsWith(TextToSearch, TextToFind)", Description = "Returns true if TextToSearch ends with TextToFind, false otherwise.")]
        public static Expression EndsWith(Expression haystack, Expression needle)
        {
            return Expression.Call(haystack, FunctionHelper.GetMethodInfoByParameterType(typeof(string), "EndsWith", typeof(string)), needle);
        }

        [FunctionListing(FunctionCategory.Text, "Uppercase(Text)", Description = "Returns the text in uppercase letters")]
        public static Expression Uppercase(Expression text)
        {
            // ToUpperInvariant, and ToLowerInvariant below, ignore the current culture, so the
            // same text maps the same way on every machine.
            return Expression.Call(text, FunctionHelper.GetMethodInfoByParameterType(typeof(string), "ToUpperInvariant", Type.EmptyTypes));
        }

        [FunctionListing(FunctionCategory.Text, "Lowercase(Text)", Description = "Returns the text in lowercase letters.")]
        public static Expression Lowercase(Expression text)
        {
            return Expression.Call(text, FunctionHelper.GetMethodInfoByParameterType(typeof(string), "ToLowerInvariant", Type.EmptyTypes));
        }

        [FunctionListing(FunctionCategory.Text, "Length(Text)", Description = "Returns the number of characters in the text.")]
        public static Expression Length(Expression text)
        {
            // Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
            // counts as 2.
            return Expression.Property(text, typeof(string).GetProperty("Length"));
        }

        [FunctionListing(FunctionCategory.Text, "Substring(Text, StartIndex, Length)", Description = "Returns a part of the given Text.  The part starts at StartIndex and is Length characters long.")]
        public static Expression Substring(Expression text, Expression startIndex, Expression length)
        {
            // Start and length are zero-based int expressions passed as-is. Substring("formula",
            // 2, 3) gives "rmu", and a range past the end throws ArgumentOutOfRangeException when
            // run.
            return Expression.Call(text, typeof(string).GetMethod("Substring", new[] { typeof(int), typeof(int) }), startIndex, length);
        }

        [FunctionListing(FunctionCategory.Text, "StringIndexOf(Text, TextToSearch)", Description = "Returns the index of the given TextToSearch within the given Text. If TextToSearch is not found, -1 is returned.")]
        public static Expression StringIndexOf(Expression haystack, Expression needle)
        {
            // IndexOf(string) is culture-sensitive and returns 0, not -1, for an empty
            // TextToSearch.
            var method = typeof(string).GetMethod("IndexOf", new[] { typeof(string) });
            return Expression.Call(haystack, method, needle);
        }

        [FunctionListing(FunctionCategory.Text, "StringLines(Text)", Description = "Returns a collection with each item being one line of the given input Text.")]
        public static Expression StringLines(Expression text)
        {
            var method = typeof(string).GetMethod("Split", new[] { typeof(string[]), typeof(StringSplitOptions) });
            // "\r\n" comes first in the separator list so that a Windows line break splits once,
            // instead of leaving an empty item between "\r" and "\n". StringSplitOptions.None
            // keeps empty items: "a\n\nb" gives ["a", "", "b"], and a trailing newline gives a
            // trailing empty item.
            return Expression.Call(text, method, Expression.Constant(new[] { "\r\n", "\r", "\n" }), Expression.Constant(StringSplitOptions.None));
        }

        [FunctionListing(FunctionCategory.Text, "StringJoin(ListOfText, JoinText)", Description = "Returns a single Text representing each Text in the ListOfText joined together by the JoinText.")]
        public static Expression StringJoin(Expression listOfText, Expression joinText)
        {
            // The formula supplies the list first, but string.Join takes the separator first, so
            // the arguments are swapped in the call. Joining ["a", "b"] with ", " gives "a, b".
            var method = typeof(string).GetMethod("Join", new[] { typeof(string), typeof(IEnumerable<string>) });
            return Expression.Call(null, method, joinText, listOfText);
        }
    }
}
