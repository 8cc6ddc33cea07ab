/*
 * Rewrites an expression tree, substituting one expression for a chosen parameter or for every
 * parameter.
 */
using System.Linq.Expressions;

namespace BriteLor.Expressions.Visitors
{
    /// <summary>
    /// Replaces a parameter (or every parameter when none is given) with another expression
    /// </summary>
    public class ParameterReplacementVisitor : ExpressionVisitor
    {
        private Expression replacement;
        private ParameterExpression nodeToReplace;

        public ParameterReplacementVisitor(Expression replacement, ParameterExpression nodeToReplace = null)
        {
            this.replacement = replacement;
            this.nodeToReplace = nodeToReplace;
        }

        protected override Expression VisitParameter(ParameterExpression node)
        {
            // The match is by reference: another ParameterExpression with the same name and type
            // is left alone unless nodeToReplace is null.
            if (nodeToReplace == null || node == nodeToReplace)
                return replacement;

            return base.VisitParameter(node);
        }
    }
}
