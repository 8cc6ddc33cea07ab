/*
 * Base for identifier resolvers: subclasses turn a name into a MemberExpression and supply the
 * current context, and Resolve adds the shared access check and notification. Resolve looks for
 * FormulaResolveAttribute on the resolved member first and then on its declaring class. It throws
 * FormulaEngineException when the mark that applies forbids resolving. Otherwise it raises
 * IdentifierResolved with the member and the current context and returns the expression. Members
 * with no mark on either are allowed.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaveVo.FormulaEngine.IdentifierResolvers
{
    public abstract class IdentifierResolver
    {
        /// <summary>
        /// Carries the resolved member and the context expression it was read from to
        /// IdentifierResolved handlers.
        /// </summary>
        internal class IdentifierResolvedEventArgs : EventArgs
        {
            internal IdentifierResolvedEventArgs(MemberInfo identifier, Expression context)
            {
                this.Identifier = identifier;
                this.Context = context;
            }

            public MemberInfo Identifier { get; }
            public Expression Context { get; }
        }
        /// <summary>
        /// Set only by subclasses, such as through ParameterIdentifierResolver's two-argument
        /// constructor.
        /// </summary>
        internal IdentifierResolver ParentResolver { get; private protected set; }
        /// <summary>
        /// Raised once per successful Resolve and only after the access check, so handlers never
        /// see a forbidden member.
        /// </summary>
        internal event EventHandler<IdentifierResolvedEventArgs> IdentifierResolved;

        /// <summary>
        /// Resolves an identifier into an Expression
        /// </summary>
        /// <returns></returns>
        internal Expression Resolve(string identifier, int position)
        {
            // Unknown or ambiguous names throw inside the subclass, before any attribute is
            // checked.
            var expr = this.ResolveIdentifier( identifier, position );

            // Looks only at the declaring type itself (inherit false), so a mark on that type's
            // base class does not apply.
            var classAttribute = expr.Member.DeclaringType.GetCustomAttribute<FormulaResolveAttribute>(false);
            var propertyAttribute = expr.Member.GetCustomAttribute<FormulaResolveAttribute>();
            // The property mark wins: a property marked true on a class marked false still
            // resolves, and a property marked false is refused even when its class is marked true.
            if (propertyAttribute != null)
            {
                if (!propertyAttribute.IsAllowedToResolve)
                {
                    throw new FormulaEngineException($"Invalid identifier '{identifier}' found.", position);
                }
                (this.IdentifierResolved)?.Invoke( this, new IdentifierResolvedEventArgs( expr.Member, this.GetCurrentContext() ) );
                return expr;
            }
            else if (classAttribute != null)
            {
                if (!classAttribute.IsAllowedToResolve)
                {
                    throw new FormulaEngineException($"Invalid identifier '{identifier}' found.", position);
                }
                (this.IdentifierResolved)?.Invoke( this, new IdentifierResolvedEventArgs( expr.Member, this.GetCurrentContext() ) );
                return expr;
            }
            else
            {
                (this.IdentifierResolved)?.Invoke( this, new IdentifierResolvedEventArgs( expr.Member, this.GetCurrentContext() ) );
            }
            return expr;
        }
        /// <summary>
        /// Resolves an identifier into a member expression
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        protected abstract MemberExpression ResolveIdentifier(string identifier, int position);
        /// <summary>
        /// Gets the contextual Expression
        /// </summary>
        /// <returns></returns>
        public abstract Expression GetCurrentContext();
    }
}
