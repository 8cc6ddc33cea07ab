/*
 * Builds the conditional expression behind the formula If function.
 */
using System.Linq.Expressions;

namespace QuaveVo.FormulaEngine.Functions
{
    public static class ControlFlowFunctions
    {
        [FunctionListing(FunctionCategory.Control, "If(Condition, ValueIfTrue, ValueIfFalse)", Description = "Returns one value if the condition is true, and another if it is false.")]
        public static Expression If(Expression condition, Expression trueExpr, Expression falseExpr)
        {
            // Expression.Condition requires both branches to have the same type, so the branch
            // pair goes through ImplicitTypeConversion.Convert first. The condition itself must
            // already be bool.
            var converted = ImplicitTypeConversion.Convert(trueExpr, falseExpr);
            trueExpr = converted.Item1;
            falseExpr = converted.Item2;

            return Expression.Condition(condition, trueExpr, falseExpr);
        }
    }
}
