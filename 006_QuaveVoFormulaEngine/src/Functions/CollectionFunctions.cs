/*
 * Builds Enumerable.SkipWhile and TakeWhile calls whose predicate is a lambda made from the
 * condition body and the supplied parameter.
 */
using System.Linq.Expressions;

namespace QuaveVo.FormulaEngine.Functions
{
    public static class CollectionFunctions
    {
        [FunctionListing(FunctionCategory.Collections, "SkipWhile(Input, Condition)", Description = "Checks each item in the list against the specified Condition.  Once the Condition is no longer satisfied, the current item and the rest of the list is returned.")]
        public static Expression SkipWhile(Expression input, [LambdaForCollection(0)] Expression condition, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            // Expression.Call resolves the overload by name, one type argument and the argument
            // types. A one-parameter lambda matches only Func<T, bool>, not the indexed predicate.
            // Example: SkipWhile over [1, 5, 2] with x < 3 gives [5, 2].
            return Expression.Call(typeof(System.Linq.Enumerable), "SkipWhile", new[] { TypeHelper.GetElementType(input.Type) }, input, Expression.Lambda(condition, lambdaParameter));
        }

        [FunctionListing(FunctionCategory.Collections, "TakeWhile(Input, Condition)", Description = "Checks each item in the list against the specified Condition.  Once the Condition is no longer satisfied, each item up until that point is returned.")]
        public static Expression TakeWhile(Expression input, [LambdaForCollection(0)] Expression condition, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            // With the same list and condition, TakeWhile over [1, 5, 2] with x < 3 gives [1].
            return Expression.Call(typeof(System.Linq.Enumerable), "TakeWhile", new[] { TypeHelper.GetElementType(input.Type) }, input, Expression.Lambda(condition, lambdaParameter));
        }
    }
}
