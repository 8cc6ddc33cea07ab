/*
 * Looks up reflection MethodInfo objects for the method calls that formula expressions are built
 * from. The GetMethodInfo overloads take a delegate with zero to four arguments and return the
 * method it refers to, and GetMethodInfoByParameterType finds a public method by name and
 * parameter types. GetEnumerableMethodInfo searches System.Linq.Enumerable for an operator over a
 * collection type and closes a generic operator over the element type that TypeHelper finds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaveVo.FormulaEngine
{
    internal static class FunctionHelper
    {
        internal static MethodInfo GetMethodInfo<T0>(Func<T0> func) => GetMethodInfoFromDelegate(func);
        internal static MethodInfo GetMethodInfo<T0, T1>(Func<T0, T1> func) => GetMethodInfoFromDelegate(func);
        internal static MethodInfo GetMethodInfo<T0, T1, T2>(Func<T0, T1, T2> func) => GetMethodInfoFromDelegate(func);
        internal static MethodInfo GetMethodInfo<T0, T1, T2, T3>(Func<T0, T1, T2, T3> func) => GetMethodInfoFromDelegate(func);
        internal static MethodInfo GetMethodInfo<T0, T1, T2, T3, T4>(Func<T0, T1, T2, T3, T4> func) => GetMethodInfoFromDelegate(func);

        private static MethodInfo GetMethodInfoFromDelegate(Delegate d)
        {
            return d.Method;
        }

        internal static MethodInfo GetMethodInfoByParameterType(Type target, string methodName, params Type[] parameterTypes)
        {
            return target.GetMethod(methodName, parameterTypes);
        }

        internal static MethodInfo GetEnumerableMethodInfo(string methodName, Type collectionType, params Type[] parameterTypes)
        {
            // First tries a non-generic overload whose first parameter is the collection type
            // itself, followed by parameterTypes, e.g. Sum with IEnumerable<int>.
            var method = GetMethodInfoByParameterType(typeof(Enumerable), methodName, new List<Type> { collectionType }.Concat(parameterTypes).ToArray() );
            if(method != null)
            {
                return method;
            }
            // Otherwise the candidates are generic Enumerable methods with that name and one more
            // parameter than parameterTypes, the extra one being the source; only the count is
            // compared, not the types.
            var potentialMethods = typeof(Enumerable).GetMethods().Where(f => f.IsGenericMethod && f.Name == methodName  && f.GetParameters().Count() == parameterTypes.Count() + 1);
            // Exactly one candidate is required, and none or several fall through to the
            // exception. MakeGenericMethod supplies one type argument, so the chosen method must
            // have a single type parameter.
            if(potentialMethods.Count() == 1)
            {
                var genericType = TypeHelper.GetElementType(collectionType);
                return potentialMethods.Single().MakeGenericMethod(genericType);
            }
            throw new FormulaEngineException("Unknown method " + methodName);
        }
    }
}
