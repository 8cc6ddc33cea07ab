using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using QuaveVo.FormulaEngine.Functions;
using QuaveVo.FormulaEngine.IdentifierResolvers;

namespace QuaveVo.FormulaEngine
{
    /// <summary>
    /// Turns formula text into an expression tree. Bare names are properties of the object the
    /// formula runs against, "$" is that object, "a.b" reads a property of a value, and
    /// Name(arguments) calls a [FunctionListing] function of the Functions classes or of the options.
    /// </summary>
    public class FormulaEngine
    {
        /// <summary>
        /// Binary operators by precedence, lowest first; unary operators, member access and calls
        /// bind tighter than all of them.
        /// </summary>
        private static readonly Dictionary<OperatorType, Func<Expression, Expression, Expression>>[] binaryOperators =
        [
            new() { [OperatorType.Or] = Expression.OrElse },
            new() { [OperatorType.And] = Expression.AndAlso },
            new()
            {
                [OperatorType.Equal] = MathFunctions.Equal,
                [OperatorType.NotEqual] = MathFunctions.NotEqual,
                [OperatorType.GreaterThan] = MathFunctions.GreaterThan,
                [OperatorType.GreaterThanOrEqual] = MathFunctions.GreaterThanOrEqual,
                [OperatorType.LessThan] = MathFunctions.LessThan,
                [OperatorType.LessThanOrEqual] = MathFunctions.LessThanOrEqual,
            },
            new() { [OperatorType.Add] = TypeAgnosticFunctions.AddTypeAgnostic, [OperatorType.Subtract] = MathFunctions.Subtract },
            new() { [OperatorType.Multiply] = MathFunctions.Multiply, [OperatorType.Divide] = MathFunctions.Divide, [OperatorType.Modulo] = MathFunctions.Modulo },
        ];

        private static readonly Dictionary<string, MethodInfo> builtInFunctions = GetFunctions(
            typeof(FormulaEngine).Assembly.GetTypes().Where(t => t.Namespace == typeof(FunctionListingAttribute).Namespace),
            BindingFlags.Public | BindingFlags.Static);

        private readonly FormulaEngineOptions options;
        private readonly Dictionary<string, MethodInfo> functions;

        private string formula;
        private FormulaTokenizer tokenizer;
        private IdentifierResolver resolver;
        /// <summary>
        /// Index in the formula where the current token starts.
        /// </summary>
        private int position;

        public FormulaEngine() : this(new FormulaEngineOptions())
        {
        }

        public FormulaEngine(FormulaEngineOptions options)
        {
            this.options = options;
            // Functions of the options are added to the built-in ones and replace any with the same name.
            this.functions = new Dictionary<string, MethodInfo>(builtInFunctions, StringComparer.OrdinalIgnoreCase);
            foreach (var function in GetFunctions([options.GetType()], BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
            {
                this.functions[function.Key] = function.Value;
            }
        }

        /// <summary>
        /// Parses the formula against the properties of the parameter's type and returns the body;
        /// wrap it in Expression.Lambda with the same parameter to run it.
        /// </summary>
        public Expression Parse(string formula, ParameterExpression parameter)
        {
            return this.Parse(formula, new ParameterIdentifierResolver(parameter));
        }

        private Expression Parse(string formula, IdentifierResolver resolver)
        {
            this.formula = formula;
            this.resolver = resolver;
            this.tokenizer = new FormulaTokenizer(formula);
            this.NextToken();
            var expression = this.ParseBinary(0);
            if (this.tokenizer.CurrentToken is not EOFToken)
            {
                throw this.Unexpected();
            }
            return expression;
        }

        private void NextToken()
        {
            // ReadIndex is on the first character not yet read, unless the end has been reached.
            int start = this.tokenizer.ReadIndex;
            this.tokenizer.NextToken();
            if (this.tokenizer.CurrentToken is EOFToken)
            {
                start = this.formula.Length;
            }
            else
            {
                while (char.IsWhiteSpace(this.formula[start]))
                {
                    start++;
                }
            }
            this.position = start;
        }

        private bool IsOperator(OperatorType operatorType)
        {
            return this.tokenizer.CurrentToken is OperatorToken op && op.OperatorType == operatorType;
        }

        private bool IsParenthesis(bool isOpen)
        {
            return this.tokenizer.CurrentToken is ParenthesisToken parenthesis && parenthesis.IsOpen == isOpen;
        }

        private FormulaEngineException Unexpected()
        {
            return new FormulaEngineException(this.tokenizer.CurrentToken is EOFToken
                ? "Unexpected end of formula."
                : $"Unexpected '{this.tokenizer.CurrentToken.Text}' found.", this.position);
        }

        private Expression ParseBinary(int level)
        {
            if (level == binaryOperators.Length)
            {
                return this.ParseUnary();
            }
            var lhs = this.ParseBinary(level + 1);
            while (this.tokenizer.CurrentToken is OperatorToken op && binaryOperators[level].TryGetValue(op.OperatorType, out var build))
            {
                int at = this.position;
                this.NextToken();
                var rhs = this.ParseBinary(level + 1);
                // ImplicitTypeConversion has no rule for decimal, so decimal operands (and function arguments) are taken as double.
                lhs = Build(() => build(TypeHelper.CoerceDecimalToDouble(lhs), TypeHelper.CoerceDecimalToDouble(rhs)), at);
            }
            return lhs;
        }

        private Expression ParseUnary()
        {
            if (this.IsOperator(OperatorType.Not) || this.IsOperator(OperatorType.Subtract))
            {
                bool not = this.IsOperator(OperatorType.Not);
                int at = this.position;
                this.NextToken();
                var operand = TypeHelper.CoerceDecimalToDouble(this.ParseUnary());
                return Build(() => not ? Expression.Not(operand) : Expression.Negate(operand), at);
            }
            var expression = this.ParsePrimary();
            while (this.IsOperator(OperatorType.Dot))
            {
                this.NextToken();
                if (this.tokenizer.CurrentToken is not IdentifierToken member)
                {
                    throw this.Unexpected();
                }
                int at = this.position;
                var context = expression;
                this.NextToken();
                expression = Build(() => new ExpressionObjectIdentifierResolver(context).Resolve(member.Text, at), at);
            }
            return expression;
        }

        private Expression ParsePrimary()
        {
            var token = this.tokenizer.CurrentToken;
            int at = this.position;
            switch (token)
            {
                case LiteralToken literal:
                    this.NextToken();
                    // A whole number too large for int is taken as double, the type the engine computes in.
                    if (!literal.Text.Contains('.') && int.TryParse(literal.Text, NumberStyles.None, CultureInfo.InvariantCulture, out var whole))
                    {
                        return Expression.Constant(whole);
                    }
                    return double.TryParse(literal.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var number)
                        ? Expression.Constant(number)
                        : throw new FormulaEngineException($"'{literal.Text}' is not a number.", at);
                case StringToken text:
                    this.NextToken();
                    return Expression.Constant(text.Text);
                case CurrentContextToken:
                    this.NextToken();
                    return this.resolver.GetCurrentContext();
                case ParenthesisToken { IsOpen: true }:
                    this.NextToken();
                    var inner = this.ParseBinary(0);
                    if (!this.IsParenthesis(false))
                    {
                        throw this.Unexpected();
                    }
                    this.NextToken();
                    return inner;
                case IdentifierToken identifier:
                    this.NextToken();
                    return this.IsParenthesis(true) ? this.ParseCall(identifier.Text, at) : this.ResolveName(identifier.Text, at);
            }
            throw this.Unexpected();
        }

        /// <summary>
        /// Inside a lambda argument, a name that is not a property of the element is looked up in
        /// the enclosing formula.
        /// </summary>
        private Expression ResolveName(string name, int at)
        {
            for (var current = this.resolver; ; current = current.ParentResolver)
            {
                try
                {
                    return current.Resolve(name, at);
                }
                catch (FormulaEngineException) when (current.ParentResolver != null)
                {
                }
            }
        }

        /// <summary>
        /// A [LambdaParameter] parameter is not written in the formula; it receives the element
        /// parameter against which the [LambdaForCollection] or [LambdaForType] argument was parsed.
        /// </summary>
        private Expression ParseCall(string name, int at)
        {
            if (!this.functions.TryGetValue(name, out var method))
            {
                throw new FormulaEngineException($"Unknown function '{name}' found.", at);
            }
            var parameters = method.GetParameters();
            var formulaParameters = parameters.Where(p => p.GetCustomAttribute<LambdaParameterAttribute>() == null).ToList();
            var arguments = new object[parameters.Length];
            ParameterExpression lambdaParameter = null;
            int count = 0;
            this.NextToken();
            while (!this.IsParenthesis(false) || count > 0)
            {
                if (count == formulaParameters.Count)
                {
                    throw new FormulaEngineException($"Function '{name}' takes {formulaParameters.Count} argument(s).", this.position);
                }
                var parameter = formulaParameters[count++];
                var forCollection = parameter.GetCustomAttribute<LambdaForCollectionAttribute>();
                var forType = parameter.GetCustomAttribute<LambdaForTypeAttribute>();
                if (forCollection != null || forType != null)
                {
                    lambdaParameter = Expression.Parameter(forType?.Type ?? TypeHelper.GetElementType(((Expression)arguments[forCollection.Index]).Type));
                    var outer = this.resolver;
                    this.resolver = new ParameterIdentifierResolver(lambdaParameter, outer);
                    arguments[parameter.Position] = TypeHelper.CoerceDecimalToDouble(this.ParseBinary(0));
                    this.resolver = outer;
                }
                else
                {
                    arguments[parameter.Position] = TypeHelper.CoerceDecimalToDouble(this.ParseBinary(0));
                }
                if (!this.IsOperator(OperatorType.Comma))
                {
                    break;
                }
                this.NextToken();
            }
            if (!this.IsParenthesis(false))
            {
                throw this.Unexpected();
            }
            if (count != formulaParameters.Count)
            {
                throw new FormulaEngineException($"Function '{name}' takes {formulaParameters.Count} argument(s).", this.position);
            }
            this.NextToken();
            foreach (var parameter in parameters.Except(formulaParameters))
            {
                arguments[parameter.Position] = lambdaParameter;
            }
            return Build(() => (Expression)method.Invoke(method.IsStatic ? null : this.options, arguments), at);
        }

        /// <summary>
        /// Builds a node, reporting the errors of Expression and of the Functions classes as a
        /// FormulaEngineException at the given position.
        /// </summary>
        private static Expression Build(Func<Expression> build, int at)
        {
            try
            {
                return build();
            }
            catch (Exception e) when (Unwrap(e) is FormulaEngineException or ArgumentException or InvalidOperationException)
            {
                var error = Unwrap(e);
                throw error is FormulaEngineException { Position: >= 0 } ? error : new FormulaEngineException(error.Message, at);
            }
        }

        private static Exception Unwrap(Exception e)
        {
            return e is TargetInvocationException { InnerException: not null } ? e.InnerException : e;
        }

        /// <summary>
        /// Each function is found by its method name and by the name its usage line shows
        /// (RoundWhole is listed as "RoundIntegral(Input)"), case-insensitively.
        /// </summary>
        private static Dictionary<string, MethodInfo> GetFunctions(IEnumerable<Type> types, BindingFlags bindingFlags)
        {
            var functions = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var method in types.SelectMany(t => t.GetMethods(bindingFlags)))
            {
                var listing = method.GetCustomAttribute<FunctionListingAttribute>();
                if (listing == null)
                {
                    continue;
                }
                functions[method.Name] = method;
                functions[listing.Usage.Split('(')[0].Trim()] = method;
            }
            return functions;
        }
    }
}
