/*
 * Builds nodes for operations whose meaning depends on operand type: an addition that either
 * concatenates strings or adds numbers, and property access by a constant name.
 */
using System;
using System.Linq.Expressions;

namespace QuaveVo.FormulaEngine.Functions
{
    public static class TypeAgnosticFunctions
    {
        public static Expression AddTypeAgnostic(Expression lhs, Expression rhs)
        {
            (lhs, rhs) = ImplicitTypeConversion.Convert(lhs, rhs);

            if (lhs.Type == typeof(string))
            {
                return Expression.Call(typeof(string).GetMethod("Concat", new[] { typeof(string), typeof(string) }), lhs, rhs);
            }

            return MathFunctions.Add(lhs, rhs);
        }

        [FunctionListing(FunctionCategory.TypeAgnostic, "MemberAccess(Input, MemberName)", Description = "Returns the value of specified member.")]
        public static Expression MemberAccess(Expression operand, Expression memberToAccess)
        {
            // The member name must be a string constant known when the tree is built. If no
            // property has that name, Expression.Property throws ArgumentException.
            var constantMemberToAccess = memberToAccess as ConstantExpression;
            if (constantMemberToAccess == null)
                throw new FormulaEngineException(string.Format("Invalid expression '{0}' found.", memberToAccess));
            if (!(constantMemberToAccess.Value is string))
                throw new FormulaEngineException(string.Format("'{0}' must be a string.", memberToAccess));

            return Expression.Property(operand, constantMemberToAccess.Value.ToString());
        }
    }
}
