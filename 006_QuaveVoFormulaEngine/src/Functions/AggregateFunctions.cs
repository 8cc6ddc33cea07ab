/*
 * Turns the formula language's list functions into expression tree nodes that call
 * System.Linq.Enumerable, so nothing is evaluated while the tree is built. The calls run only when
 * the compiled formula runs, and most collection results are lazy LINQ sequences. Each method
 * takes argument expressions that are already built. It gets the generic type argument from the
 * collection's type through TypeHelper.GetElementType and returns one call node. Where an
 * Enumerable name has several overloads with the same argument count, the MethodInfo is picked by
 * reflection on parameter count or delegate shape; otherwise Expression.Call resolves it by name.
 * Functions that take a condition or projection wrap that body and the supplied
 * ParameterExpression into a lambda.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaveVo.FormulaEngine.Functions
{
    public static class AggregateFunctions
    {
        /// <summary>
        /// Helper with no FunctionListing attribute, used by Sum. It wraps the collection in
        /// Enumerable.DefaultIfEmpty&lt;T&gt;, so an empty input becomes a one-item sequence
        /// holding default(T), for example 0 for int or null for int?.
        /// </summary>
        public static Expression DefaultIfEmpty(Expression collection)
        {
            Type elementType = TypeHelper.GetElementType(collection.Type);
            return Expression.Call(typeof(Enumerable), "DefaultIfEmpty", new Type[] { elementType }, collection);
        }

        [FunctionListing(FunctionCategory.Aggregate, "Sum(Input)", Description = "Returns sum of a list of values.")]
        public static Expression Sum(Expression operand)
        {
            // The overload is chosen from the unwrapped operand type, while the argument passed is
            // the DefaultIfEmpty wrapper; both are IEnumerable of the same element type, so they
            // match. An empty list of int sums the single default 0 and gives 0.
            return Expression.Call(null, FunctionHelper.GetEnumerableMethodInfo("Sum", operand.Type), DefaultIfEmpty(operand));
        }

        [FunctionListing(FunctionCategory.Aggregate, "Average(Input)", Description = "Returns the average of a list of values.")]
        public static Expression Average(Expression operand)
        {
            // There is no DefaultIfEmpty wrapper here. For an empty list of a non-nullable numeric
            // type, Enumerable.Average throws InvalidOperationException when the formula runs,
            // while a nullable element type yields null.
            return Expression.Call(null, FunctionHelper.GetEnumerableMethodInfo("Average", operand.Type), operand);
        }

        [FunctionListing(FunctionCategory.Aggregate, "Min(Input)", Description = "Returns smallest value in a list of values.")]
        public static Expression Min(Expression operand)
        {
            // Empty input behaves as for Average: non-nullable elements throw
            // InvalidOperationException at run time, and nullable ones give null.
            return Expression.Call(null, FunctionHelper.GetEnumerableMethodInfo("Min", operand.Type), operand);
        }

        [FunctionListing(FunctionCategory.Aggregate, "Max(Input)", Description = "Returns largest value in a list of values.")]
        public static Expression Max(Expression operand)
        {
            // As with Sum, Average and Min, the overload comes from the operand's type.
            return Expression.Call(null, FunctionHelper.GetEnumerableMethodInfo("Max", operand.Type), operand);
        }

        [FunctionListing(FunctionCategory.Aggregate, "First(Input)", Description = "Returns first value in a list.  If the list is empty, it returns null.")]
        public static Expression First(Expression operand)
        {
            Type elementType = TypeHelper.GetElementType(operand.Type);

            // FirstOrDefault yields the default of the element type on an empty list. That is null
            // for reference and nullable element types, but 0 for int or double.
            return Expression.Call(typeof(Enumerable), "FirstOrDefault", new Type[] { elementType }, operand);
        }

        [FunctionListing(FunctionCategory.Aggregate, "Count(Input)", Description = "Returns number of items in a list.")]
        public static Expression Count(Expression operand)
        {
            Type elementType = TypeHelper.GetElementType(operand.Type);

            // Expression.Call resolves Count by name, generic arity and the single argument, which
            // leaves out the overload that takes a predicate.
            return Expression.Call(typeof(Enumerable), "Count", new Type[] { elementType }, operand);
        }

        [FunctionListing(FunctionCategory.Aggregate, "Contains(ListToSearch, ValueToFind)", Description = "Returns true if ListToSearch contains ValueToFind, false otherwise.")]
        public static Expression Contains(Expression haystack, Expression needle)
        {
            // The name test matches every Enumerable method whose name includes Contains. The
            // two-parameter filter keeps Contains(source, value) and drops the overload with a
            // comparer, and SingleOrDefault throws if more than one method remains.
            MethodInfo containsMethod = typeof(Enumerable).GetMethods()
                .Where(x => x.Name.Contains("Contains") && x.GetParameters().Count() == 2)
                .SingleOrDefault()
                .MakeGenericMethod(needle.Type);

            return Expression.Call(null, containsMethod, haystack, needle);
        }

        [FunctionListing(FunctionCategory.Aggregate, "Map(Input, Expression)", Description = "Returns a collection that contains the result of the Expression for each element in Input")]
        public static Expression Map(Expression collection, [LambdaForCollection(0)] Expression expression, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            Type collectionElementType = TypeHelper.GetElementType(collection.Type);
            Type expressionType = expression.Type;

            // Select has two two-parameter overloads. Their selectors are Func<TSource, TResult>
            // with two generic arguments and Func<TSource, int, TResult> with three, so the count
            // of 2 keeps the one without an index.
            MethodInfo selectMethod = typeof(Enumerable).GetMethods()
                .Where(x => x.Name == "Select" && x.GetParameters().Count() == 2 && x.GetParameters()[1].ParameterType.GenericTypeArguments.Count() == 2)
                .SingleOrDefault()
                .MakeGenericMethod(collectionElementType, expressionType);

            // Expression.Lambda infers the delegate type from lambdaParameter and the body.
            // lambdaParameter must be the same ParameterExpression object the body refers to, or
            // compiling the tree fails on an unbound variable.
            return Expression.Call(null, selectMethod, collection, Expression.Lambda(expression, lambdaParameter));
        }

        [FunctionListing(FunctionCategory.Aggregate, "MapFlat(Input, CollectionExpression)", Description = "Returns a collection that contains the result of CollectionExpression for each element in Input, flattened into a single collection.")]
        public static Expression MapFlat(Expression collection, [LambdaForCollection(0)] Expression expression, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            Type collectionElementType = TypeHelper.GetElementType(collection.Type);
            // Unlike Map, the result type argument is the element type of the body, because
            // SelectMany flattens. A body yielding a list of string per item gives one sequence of
            // string.
            Type expressionType = TypeHelper.GetElementType(expression.Type);

            // This uses the same delegate-shape filter as Map. Func<TSource, IEnumerable<TResult>>
            // has two generic arguments and the indexed form has three, while the overloads with a
            // result selector have three parameters.
            MethodInfo selectManyMethod = typeof(Enumerable).GetMethods()
                .Where(x => x.Name == "SelectMany" && x.GetParameters().Count() == 2 && x.GetParameters()[1].ParameterType.GenericTypeArguments.Count() == 2)
                .SingleOrDefault()
                .MakeGenericMethod(collectionElementType, expressionType);

            return Expression.Call(null, selectManyMethod, collection, Expression.Lambda(expression, lambdaParameter));
        }

        [FunctionListing(FunctionCategory.Aggregate, "Filter(Input, BooleanExpression)", Description = "Returns a collection that is every item in Input by which BooleanExpression is true")]
        public static Expression Filter(Expression collection, [LambdaForCollection(0)] Expression expression, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            Type elementType = TypeHelper.GetElementType(collection.Type);

            // Where's predicate overloads are Func<T, bool> and Func<T, int, bool>, and counting
            // generic arguments keeps the first. Where has a single type argument, the element
            // type, and the body must be bool.
            MethodInfo whereMethod = typeof(Enumerable).GetMethods()
                .Where(x => x.Name == "Where" && x.GetParameters().Count() == 2 && x.GetParameters()[1].ParameterType.GenericTypeArguments.Count() == 2)
                .SingleOrDefault()
                .MakeGenericMethod(elementType);

            return Expression.Call(null, whereMethod, collection, Expression.Lambda(expression, lambdaParameter));
        }

        [FunctionListing(FunctionCategory.Aggregate, "Take(Input, HowMany)", Description = "Returns a collection that is the first HowMany items of the Input collection.")]
        public static Expression Take(Expression collection, Expression howManyExpression)
        {
            Type elementType = TypeHelper.GetElementType(collection.Type);

            // The Int32 test picks Take(source, int) and leaves out any other two-parameter Take,
            // such as one taking a Range.
            MethodInfo takeMethod = typeof(Enumerable).GetMethods().Where(
                    x => x.Name == "Take" &&
                    x.GetParameters().Count() == 2 &&
                    x.GetParameters()[1].ParameterType == typeof(Int32)
                ).SingleOrDefault().MakeGenericMethod(elementType);

            // howManyExpression must already be Int32, because Expression.Call inserts no
            // conversion; a double count throws ArgumentException while the tree is built. A count
            // of zero or less gives an empty sequence.
            return Expression.Call(null, takeMethod, collection, howManyExpression);
        }

        [FunctionListing(FunctionCategory.Aggregate, "Any(Input, BooleanExpression)", Description = "Returns true if any elements in Input return true for the given condition, false otherwise.")]
        public static Expression Any(Expression collection, [LambdaForCollection(0)] Expression expression, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            Type elementType = TypeHelper.GetElementType(collection.Type);

            // Filtering on two parameters keeps Any(source, predicate) and drops Any(source),
            // which has no predicate.
            MethodInfo method = typeof(Enumerable).GetMethods()
                .Where(x => x.Name == "Any" && x.GetParameters().Count() == 2)
                .SingleOrDefault()
                .MakeGenericMethod(elementType);

            return Expression.Call(null, method, collection, Expression.Lambda(expression, lambdaParameter));
        }

        [FunctionListing(FunctionCategory.Aggregate, "All(Input, BooleanExpression)", Description = "Returns true if all elements in Input return true for the given condition, false otherwise.")]
        public static Expression All(Expression collection, [LambdaForCollection(0)] Expression expression, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            Type elementType = TypeHelper.GetElementType(collection.Type);

            // A name test alone is enough here because Enumerable has a single All method.
            MethodInfo method = typeof(Enumerable).GetMethods()
                .Where(x => x.Name == "All")
                .SingleOrDefault()
                .MakeGenericMethod(elementType);

            return Expression.Call(null, method, collection, Expression.Lambda(expression, lambdaParameter));
        }

        [FunctionListing(FunctionCategory.Aggregate, "SortAscending(Input, SortExpression)", Description = "Returns the collection sorted by the given sort expression, in ascending order")]
        public static Expression SortAscending(Expression collection, [LambdaForCollection(0)] Expression expression, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            Type collectionElementType = TypeHelper.GetElementType(collection.Type);
            Type expressionType = expression.Type;

            // The two-parameter test keeps OrderBy(source, keySelector) and drops the overload
            // with an IComparer. The key type is the body's type, and sorting throws when the
            // result is enumerated if keys cannot be compared.
            MethodInfo method = typeof(Enumerable).GetMethods()
                .Where(x => x.Name == "OrderBy" && x.GetParameters().Count() == 2)
                .SingleOrDefault()
                .MakeGenericMethod(collectionElementType, expressionType);

            return Expression.Call(null, method, collection, Expression.Lambda(expression, lambdaParameter));
        }

        [FunctionListing(FunctionCategory.Aggregate, "SortDescending(Input, SortExpression)", Description = "Returns the collection sorted by the given sort expression, in descending order")]
        public static Expression SortDescending(Expression collection, [LambdaForCollection(0)] Expression expression, [LambdaParameter] ParameterExpression lambdaParameter)
        {
            Type collectionElementType = TypeHelper.GetElementType(collection.Type);
            Type expressionType = expression.Type;
            // Selection works as in SortAscending, but with OrderByDescending. Ties keep their
            // input order because LINQ ordering is stable.
            MethodInfo method = typeof(Enumerable).GetMethods()
                .Where(x => x.Name == "OrderByDescending" && x.GetParameters().Count() == 2)
                .SingleOrDefault()
                .MakeGenericMethod(collectionElementType, expressionType);

            return Expression.Call(null, method, collection, Expression.Lambda(expression, lambdaParameter));
        }

        [FunctionListing(FunctionCategory.Aggregate, "WithoutDuplicates(Input)", Description = "Returns the collection with any duplicated elements removed.")]
        public static Expression WithoutDuplicates(Expression collection)
        {
            Type elementType = TypeHelper.GetElementType(collection.Type);

            // Distinct uses the element type's default equality. The single argument rules out the
            // overload that takes a comparer.
            return Expression.Call(typeof(Enumerable), "Distinct", new Type[] { elementType }, collection);
        }

        [FunctionListing(FunctionCategory.Aggregate, "Union(CollectionA, CollectionB)", Description = "Returns the two collections combined together, without duplicates.")]
        public static Expression Union(Expression collectionA, Expression collectionB)
        {
            // Only collectionA's element type is used, so collectionB must be an IEnumerable of
            // that type or Expression.Call throws ArgumentException. Union keeps first occurrences
            // in order: [1, 2, 2] and [2, 3] give [1, 2, 3].
            Type elementType = TypeHelper.GetElementType(collectionA.Type);

            return Expression.Call(typeof(Enumerable), "Union", new Type[] { elementType }, collectionA, collectionB);
        }
    }
}
