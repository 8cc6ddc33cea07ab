/*
 * Brings the two operands of a binary formula operation to one common type before the operation
 * node is built. GetResultType picks that type: equal types stay, int and double meet at double,
 * and nullable operands are unwrapped, matched and rewrapped. A string on either side makes both
 * sides strings, object pairs with the other side made null-assignable, and anything else throws.
 * Convert rewrites each operand that differs from that type, with null-aware ToString calls for
 * strings and Expression.Convert otherwise. ConvertBinaryExpression then passes the pair to a
 * factory such as Expression.Add.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace QuaveVo.FormulaEngine
{
    public static class ImplicitTypeConversion
    {
        public static (Expression, Expression) Convert(Expression lhs, Expression rhs)
        {
            Expression lhsExpr = lhs;
            Expression rhsExpr = rhs;

		    // Example: lhs int? and rhs double give double?, so lhs is converted from int? to
		    // double? and rhs from double to double?.
		    Type resultType = GetResultType(lhs.Type, rhs.Type);

		    if (lhs.Type != resultType)
		    {
			    // Strings are made by calling ToString; lhs is never cast to string.
			    if (resultType == typeof(string))
			    {
				    if (Nullable.GetUnderlyingType(lhs.Type) != null)
				    {
					    // A nullable operand becomes null when it has no value and otherwise its
					    // Value's ToString(), e.g. an int? holding 5 becomes "5".
					    lhsExpr = Expression.Condition( Expression.Equal( lhs, Expression.Constant(null, lhs.Type) ), Expression.Constant(null, typeof(string)), Expression.Call( Expression.Property( lhs, "Value"), "ToString", null ) );
				    }
				    else if(!lhs.Type.IsValueType)
                    {
                        // Reference types are null-checked the same way, so ToString is never
                        // called on null.
                        lhsExpr = Expression.Condition(Expression.Equal(lhs, Expression.Constant(null, lhs.Type)), Expression.Constant(null, typeof(string)), Expression.Call( lhs, "ToString", null));
                    }
                    else
                    {
                        lhsExpr = Expression.Call( lhs, "ToString", null);
                    }
			    }
			    else
			    {
				    // Non-string targets use a plain conversion, e.g. int to double or int? to
				    // double?.
				    lhsExpr = Expression.Convert(lhs, resultType);
			    }
		    }
		    if (rhs.Type != resultType)
		    {
                if (resultType == typeof(string))
                {
                    if (Nullable.GetUnderlyingType(rhs.Type) != null)
                    {
                        rhsExpr = Expression.Condition(Expression.Equal(rhs, Expression.Constant(null, rhs.Type)), Expression.Constant(null, typeof(string)), Expression.Call( Expression.Property( rhs, "Value"), "ToString", null ) );
                    }
                    else if (!rhs.Type.IsValueType)
                    {
                        rhsExpr = Expression.Condition(Expression.Equal(rhs, Expression.Constant(null, rhs.Type)), Expression.Constant(null, typeof(string)), Expression.Call( rhs, "ToString", null));
                    }
                    else
                    {
                        rhsExpr = Expression.Call( rhs, "ToString", null);
                    }
                }
                else
                {
                    rhsExpr = Expression.Convert(rhs, resultType);
                }
            }
            return (lhsExpr, rhsExpr);
        }
        /// <summary>
        /// Example: Expression.Add with an int and a double operand receives two double operands.
        /// </summary>
        public static Expression ConvertBinaryExpression(Func<Expression, Expression, BinaryExpression> binaryExpression, Expression lhs, Expression rhs)
        {
            (lhs, rhs) = Convert(lhs, rhs);
            return binaryExpression(lhs, rhs);
        }
        public static Expression Convert(BinaryExpression binaryExpression, Expression lhs, Expression rhs)
        {
            (lhs, rhs) = Convert(lhs, rhs);
            return binaryExpression;
        }
        public static Type GetResultType(Type lhs, Type rhs)
        {
            // Order matters: the nullable rules run before the string rules, so int? with string
            // recurses on int and string, gets string, and string is already null-assignable.
            if (lhs == rhs)
            {
                return lhs;
            }
            // Only int and double widen into each other; pairs such as int and long, or decimal
            // and double, reach the exception.
            if (lhs == typeof(double) && rhs == typeof(int))
            {
                return typeof(double);
            }
            if (lhs == typeof(int) && rhs == typeof(double))
            {
                return typeof(double);
            }
            bool lhsIsNullable = lhs.IsGenericType && lhs.GetGenericTypeDefinition() == typeof(Nullable<>);
            bool rhsIsNullable = rhs.IsGenericType && rhs.GetGenericTypeDefinition() == typeof(Nullable<>);
            if (lhsIsNullable && rhsIsNullable)
            {
                return MakeNullAssignable(GetResultType(lhs.GetGenericArguments()[0], rhs.GetGenericArguments()[0]));
            }
            if (!lhsIsNullable && rhsIsNullable)
            {
                return MakeNullAssignable(GetResultType(lhs, rhs.GetGenericArguments()[0]));
            }
            if (lhsIsNullable && !rhsIsNullable)
            {
                return MakeNullAssignable(GetResultType(lhs.GetGenericArguments()[0], rhs));
            }
            if (lhs == typeof(string) && rhs != typeof(string))
            {
                return typeof(string);
            }
            if (lhs != typeof(string) && rhs == typeof(string))
            {
                return typeof(string);
            }
            // object with string has already returned string above, object with int gives int?,
            // and object with object was caught by the equality check.
            if (lhs == typeof(object))
            {
                return MakeNullAssignable(rhs);
            }
            if (rhs == typeof(object))
            {
                return MakeNullAssignable(lhs);
            }

            // Reached for pairs such as bool and int.
            throw new FormulaEngineException("Unable to perform operation because the data types are incompatible.");
        }
        /// <summary>
        /// Reference types and Nullable&lt;T&gt; are returned as they are; other value types are
        /// wrapped, e.g. double becomes double?.
        /// </summary>
        private static Type MakeNullAssignable(Type type)
        {
            if (TypeHelper.IsNullAssignable(type))
            {
                return type;
            }
            return typeof(Nullable<>).MakeGenericType(new Type[] { type });
        }
    }
}
