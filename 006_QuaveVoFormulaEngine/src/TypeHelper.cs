/*
 * Static helpers for building formula expressions: numeric coercions to double, nullable wrapping
 * and unwrapping of expression nodes, and finding the element type of a sequence type.
 * GetElementType relies on the recursive FindIEnumerable. It looks for an implemented
 * IEnumerable<T> in arrays, then in the type's own generic arguments, then in its interfaces, then
 * in its base type.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace QuaveVo.FormulaEngine
{
    public static class TypeHelper
    {
        /// <summary>
        /// Only exact int is converted; int? and every other type are returned unchanged.
        /// </summary>
        public static Expression CoerceIntToDouble(Expression expr)
		{
			if (expr.Type == typeof(int))
			{
				return Expression.Convert( expr, typeof( double ) );
			}
			return expr;
		}
        /// <summary>
        /// Nullability is kept: decimal becomes double and decimal? becomes double?.
        /// </summary>
        public static Expression CoerceDecimalToDouble(Expression input)
        {
            if (input.Type == typeof(decimal))
            {
                return Expression.Convert( input, typeof( double ) );
            }
            else if (input.Type == typeof( decimal? ))
            {
                return Expression.Convert( input, typeof(double?) );
            }
            return input;
        }
        /// <summary>
        /// True for reference types and Nullable&lt;T&gt;: string and int? are true, int is false.
        /// </summary>
        public static bool IsNullAssignable(Type type)
		{
            return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
		}
        public static Expression StripNullable(Expression input)
        {
			if (input.Type.IsGenericType && input.Type.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				// Reading Value throws InvalidOperationException at run time when the nullable
				// holds no value.
				return Expression.Property( input, "Value");
			}
            return input;
		}
        public static Expression MakeNullable(Expression input)
        {
			if (input.Type.IsGenericType && input.Type.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				return input;
			}
            // Wraps a value type, e.g. int becomes int?; a reference type cannot be a Nullable<>
            // argument, and MakeGenericType throws for it.
            return Expression.Convert(input, typeof( Nullable<> ).MakeGenericType( input.Type ) );
		}


       

        /// <summary>
        /// Get Generic Element Type of a Sequence
        /// </summary>
        /// <param name="seqType"></param>
        /// <returns></returns>
        public static Type GetElementType(Type seqType)
        {
            // When no IEnumerable<T> is found the type itself comes back: int[] and List<int> give
            // int, while string and int give themselves.
            var ienum = FindIEnumerable(seqType);
            if (ienum == null)
                return seqType;
            return ienum.GetGenericArguments()[0];
        }

        /// <summary>
        /// Find IEnumerable interface
        /// </summary>
        /// <param name="seqType"></param>
        /// <returns></returns>
        private static Type FindIEnumerable(Type seqType)
        {
            // string is excluded so that it is not treated as a sequence of char.
            if (seqType == null || seqType == typeof(string))
                return null;
            if (seqType.IsArray)
                return typeof(IEnumerable<>).MakeGenericType(seqType.GetElementType());
            if (seqType.IsGenericType)
            {
                // For List<int> the argument int gives IEnumerable<int>, which List<int>
                // implements, so it is returned at once.
                foreach (var arg in seqType.GetGenericArguments())
                {
                    var enumerable = typeof(IEnumerable<>).MakeGenericType(arg);
                    if (enumerable.IsAssignableFrom(seqType))
                    {
                        return enumerable;
                    }
                }
            }
            var interfaces = seqType.GetInterfaces();
            if (interfaces != null && interfaces.Length > 0)
            {
                // Covers types whose IEnumerable<T> is not built from their own type arguments,
                // e.g. a non-generic class deriving from List<int> finds IEnumerable<int> through
                // its interfaces.
                foreach (var @interface in interfaces)
                {
                    var enumerable = FindIEnumerable(@interface);
                    if (enumerable != null) return enumerable;
                }
            }
            // The search stops at object and returns null when nothing is found.
            if (seqType.BaseType != null && seqType.BaseType != typeof(object))
            {
                return FindIEnumerable(seqType.BaseType);
            }
            return null;
        }

    }
}
