/*
 * Marks a class or property as allowed or forbidden for formula identifiers;
 * IdentifierResolver.Resolve checks the property mark before the class mark.
 */
using System;

namespace QuaveVo.FormulaEngine.IdentifierResolvers
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
    public class FormulaResolveAttribute : Attribute
    {
        public bool IsAllowedToResolve { get; }
        public FormulaResolveAttribute(bool isAllowed)
        {
            this.IsAllowedToResolve = isAllowed;
        }
    }
}
