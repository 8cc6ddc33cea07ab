/*
 * Defines two parameter attributes, each allowed at most once per parameter, that attach either a
 * Type or an integer index to the parameter they mark.
 */
using System;

namespace QuaveVo.FormulaEngine.Functions
{
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public class LambdaForTypeAttribute : Attribute
    {
        public Type Type { get; set; }
        public LambdaForTypeAttribute(Type type)
        {
            Type = type;
        }
    }
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public class LambdaForCollectionAttribute : Attribute
    {
        /// <summary>
        /// The constructor stores the index without checking it, so negative or out-of-range values
        /// are accepted here.
        /// </summary>
        public int Index { get; set; }
        public LambdaForCollectionAttribute(int collectionParameterIndex)
        {
            Index = collectionParameterIndex;
        }
    }
}
