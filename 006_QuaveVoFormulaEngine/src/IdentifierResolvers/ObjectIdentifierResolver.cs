/*
 * Resolves identifiers against the public properties of a fixed object held as a constant, so
 * values are read from that object when the built expression runs. Names match ignoring case. A
 * null context object, no match, or more than one match throws FormulaEngineException with the
 * identifier and position.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaveVo.FormulaEngine.IdentifierResolvers
{
    internal class ObjectIdentifierResolver : IdentifierResolver
    {
        private object contextObj;

        internal ObjectIdentifierResolver(object contextObj)
        {
            this.contextObj = contextObj;
        }

        public override Expression GetCurrentContext()
        {
            // Builds a new constant node around the same object on every call.
            return Expression.Constant(this.contextObj);
        }

        protected override MemberExpression ResolveIdentifier(string identifier, int position)
        {
            if (this.contextObj == null)
            {
                throw new FormulaEngineException($"Invalid identifier '{identifier}' found.", position);
            }
            // Both names are upper-cased, so properties "Name" and "NAME" on one type would both
            // match "name" and be reported as ambiguous.
            var prop = this.contextObj.GetType().GetProperties().Where(f => f.Name.ToUpperInvariant() == identifier.ToUpperInvariant()).ToList();
            if (prop.Count == 0)
            {
                throw new FormulaEngineException($"Invalid identifier '{identifier}' found.", position);
            }
            if (prop.Count > 1)
            {
                throw new FormulaEngineException($"Ambiguous identifier '{identifier}' found.", position);
            }
            return Expression.Property( Expression.Constant(this.contextObj), prop[0]);
        }
    }
}
