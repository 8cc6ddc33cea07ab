/*
 * Resolves identifiers as property reads on an expression parameter, so values come from whatever
 * argument the compiled expression is later called with. Properties are looked up on the
 * parameter's declared type, ignoring case. No match or several matches throw
 * FormulaEngineException.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaveVo.FormulaEngine.IdentifierResolvers
{
    internal class ParameterIdentifierResolver : IdentifierResolver
    {
        private ParameterExpression parameterExpr;

        public ParameterIdentifierResolver(ParameterExpression parameterExpr)
        {
            this.parameterExpr = parameterExpr;
        }
        /// <summary>
        /// Also records a parent resolver in ParentResolver; lookups in this class still use only
        /// this parameter's type.
        /// </summary>
        internal ParameterIdentifierResolver(ParameterExpression parameterExpr, IdentifierResolver parentResolver)
        {
            this.parameterExpr = parameterExpr;
            this.ParentResolver = parentResolver;
        }

        public override Expression GetCurrentContext()
        {
            return this.parameterExpr;
        }

        protected override MemberExpression ResolveIdentifier(string identifier, int position)
        {
            // Same case-insensitive match as ObjectIdentifierResolver, but against the declared
            // parameter type, so properties that exist only on a derived argument type are not
            // found.
            var prop = this.parameterExpr.Type.GetProperties().Where(f => f.Name.ToUpperInvariant() == identifier.ToUpperInvariant()).ToList();
            if (prop.Count == 0)
            {
                throw new FormulaEngineException($"Invalid identifier '{identifier}' found.", position);
            }
            if (prop.Count > 1)
            {
                throw new FormulaEngineException($"Ambiguous identifier '{identifier}' found.", position);
            }
            return Expression.Property(this.parameterExpr, prop[0]);
        }
    }
}
