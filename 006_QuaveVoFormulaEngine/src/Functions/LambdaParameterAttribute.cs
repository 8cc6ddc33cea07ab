/*
 * Marker attribute with no data, placed on method parameters such as Map's lambda parameter.
 */
using System;

namespace QuaveVo.FormulaEngine.Functions
{
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public class LambdaParameterAttribute : Attribute
    {
        public LambdaParameterAttribute() : base()
        {
        }
    }
}
