/*
 * Resolves identifiers as property reads on a context expression it is given, and reports that
 * same expression as the current context to the base IdentifierResolver.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaveVo.FormulaEngine.IdentifierResolvers
{
    internal class ExpressionObjectIdentifierResolver : IdentifierResolver
    {
        /// <summary>
        /// Property lookups use this expression's static Type, so properties found only on a
        /// derived runtime type are not visible.
        /// </summary>
        private Expression context;

        internal ExpressionObjectIdentifierResolver(Expression context)
        {
            this.context = context;
        }

        public override Expression GetCurrentContext()
        {
            return this.context;
        }
        protected override MemberExpression ResolveIdentifier(string identifier, int position)
        {
            // The name is matched ignoring case; an unknown name throws from Expression.Property
            // rather than FormulaEngineException.
            return Expression.Property(this.context, this.context.Type, identifier);
        }
    }
}
