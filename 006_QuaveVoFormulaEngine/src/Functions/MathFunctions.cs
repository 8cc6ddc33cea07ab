/*
 * Builds LINQ expression-tree nodes for the arithmetic, comparison and math functions of the
 * formula language. These methods evaluate nothing themselves; each returns a node. The binary
 * operators all go through ImplicitTypeConversion.ConvertBinaryExpression, which receives the
 * matching Expression factory method along with both operands. The listed functions call
 * System.Math methods that FunctionHelper finds. Most inputs pass through
 * TypeHelper.CoerceIntToDouble first, because the overloads chosen take double. Only methods with
 * a FunctionListing attribute carry a user-facing name and description.
 */
using System.Linq.Expressions;

namespace QuaveVo.FormulaEngine.Functions
{
    public static class MathFunctions
    {
        public static Expression Add(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.Add, lhs, rhs);
        }

        public static Expression Subtract(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.Subtract, lhs, rhs);
        }

        public static Expression Multiply(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.Multiply, lhs, rhs);
        }

        public static Expression Divide(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.Divide, lhs, rhs);
        }

        public static Expression Remainder(Expression lhs, Expression rhs)
        {
            // Remainder is an alias and produces exactly the node that Modulo builds.
            return Modulo(lhs, rhs);
        }

        public static Expression Modulo(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.Modulo, lhs, rhs);
        }

        /// <summary>
        /// Expression.Equal and the other comparison factories passed in below build bool-typed
        /// nodes, so these six produce conditions rather than numbers.
        /// </summary>
        public static Expression Equal(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.Equal, lhs, rhs);
        }

        public static Expression NotEqual(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.NotEqual, lhs, rhs);
        }

        public static Expression GreaterThan(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.GreaterThan, lhs, rhs);
        }

        public static Expression GreaterThanOrEqual(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.GreaterThanOrEqual, lhs, rhs);
        }

        public static Expression LessThan(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.LessThan, lhs, rhs);
        }

        public static Expression LessThanOrEqual(Expression lhs, Expression rhs)
        {
            return ImplicitTypeConversion.ConvertBinaryExpression(Expression.LessThanOrEqual, lhs, rhs);
        }

        [FunctionListing(FunctionCategory.Math, "Pi()", Description = "Returns the value of Pi.")]
        public static Expression Pi()
        {
            // Pi() becomes a double constant node fixed at build time, not a call.
            return Expression.Constant(System.Math.PI);
        }

        [FunctionListing(FunctionCategory.Math, "Sqrt(Input)", Description = "Returns the square root of the input.")]
        public static Expression Sqrt(Expression operand)
        {
            // GetMethodInfo<double, double> pins the double overload of Math.Sqrt. The coercion
            // lets an int input such as 9 reach it, which gives the double 3.0.
            return Expression.Call(null, FunctionHelper.GetMethodInfo<double, double>(System.Math.Sqrt), TypeHelper.CoerceIntToDouble(operand));
        }

        [FunctionListing(FunctionCategory.Math, "Ceiling(Input)", Description = "Returns the nearest whole/integral number greater than or equal to the input.")]
        public static Expression Ceiling(Expression operand)
        {
            // Math.Ceiling returns a whole-valued double, and the outer Convert turns it into an
            // int: 2.3 gives 3.0 and then 3, and -2.3 gives -2.0 and then -2. Because the result
            // is an int, inputs beyond the int range cannot be represented.
            return Expression.Convert(Expression.Call(null, FunctionHelper.GetMethodInfo<double, double>(System.Math.Ceiling), TypeHelper.CoerceIntToDouble(operand)), typeof(int));
        }

        [FunctionListing(FunctionCategory.Math, "Floor(Input)", Description = "Returns the nearest whole/integral number less than or equal to the input.")]
        public static Expression Floor(Expression operand)
        {
            // This has the same shape as Ceiling but rounds down, so 2.7 gives 2 and -2.3 gives
            // -3.
            return Expression.Convert(Expression.Call(null, FunctionHelper.GetMethodInfo<double, double>(System.Math.Floor), TypeHelper.CoerceIntToDouble(operand)), typeof(int));
        }

        [FunctionListing(FunctionCategory.Math, "Abs(Input)", Description = "Returns the absolute value of the input.")]
        public static Expression Abs(Expression operand)
        {
            // There is no coercion here: the Math.Abs overload is chosen by the operand's own
            // type, so an int stays an int and a double stays a double.
            return Expression.Call(null, FunctionHelper.GetMethodInfoByParameterType(typeof(System.Math), "Abs", operand.Type), operand);
        }

        [FunctionListing(FunctionCategory.Math, "Round(Input, DecimalPlaces)", Description = "Returns the rounded value of the input to the specified number of decimal places.")]
        public static Expression Round(Expression operand, Expression decimalPlaces)
        {
            // Math.Round(double, int) rounds midpoints to even by default, so Round(2.5, 0) gives
            // 2 and Round(3.5, 0) gives 4. DecimalPlaces is not coerced, so it must already be an
            // int-typed expression. When run, Math.Round rejects values outside 0 to 15.
            return Expression.Call(null, FunctionHelper.GetMethodInfoByParameterType(typeof(System.Math), "Round", typeof(double), typeof(int)), TypeHelper.CoerceIntToDouble(operand), decimalPlaces);
        }

        [FunctionListing(FunctionCategory.Math, "RoundIntegral(Input)", Description = "Returns the rounded value of the input to the nearest whole/integral number.")]
        public static Expression RoundWhole(Expression operand)
        {
            // This is listed as RoundIntegral. It rounds to zero decimal places and then converts
            // to int, so the same to-even midpoint rule makes 2.5 give 2 and 3.5 give 4.
            return Expression.Convert(Expression.Call(null, FunctionHelper.GetMethodInfoByParameterType(typeof(System.Math), "Round", typeof(double), typeof(int)), TypeHelper.CoerceIntToDouble(operand), Expression.Constant(0)), typeof(int));
        }

        [FunctionListing(FunctionCategory.Math, "Power(Input, Exponent)", Description = "Returns the value of the input raised to the exponent.")]
        public static Expression Power(Expression operand, Expression exponent)
        {
            // Both sides are coerced because the Math.Pow overload chosen takes two doubles, so
            // Power(2, 3) yields the double 8.0 even for int inputs.
            return Expression.Call(null, FunctionHelper.GetMethodInfoByParameterType(typeof(System.Math), "Pow", typeof(double), typeof(double)), TypeHelper.CoerceIntToDouble(operand), TypeHelper.CoerceIntToDouble(exponent));
        }
    }
}
