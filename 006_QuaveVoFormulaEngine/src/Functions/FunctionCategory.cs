/*
 * Names the groups that listed formula functions are sorted into, as passed to FunctionListing
 * attributes.
 */
using System;

namespace QuaveVo.FormulaEngine.Functions
{
    public enum FunctionCategory
    {
        Math,
        Control,
        Text,
        Dates,
        Aggregate,
        Collections,
        TypeAgnostic,
        TypeConversion,
        Custom
    }
}
