namespace QuaveVo.FormulaEngine
{
    /// <summary>
    /// One piece of formula text as read by FormulaTokenizer.
    /// </summary>
    internal abstract class Token
    {
        public string Text { get; }

        protected Token(string text)
        {
            this.Text = text;
        }
    }

    internal class OperatorToken : Token
    {
        public OperatorType OperatorType { get; }

        public OperatorToken(OperatorType operatorType, string text) : base(text)
        {
            this.OperatorType = operatorType;
        }
    }

    /// <summary>
    /// The end of the formula, an operator token of kind EOF with empty text.
    /// </summary>
    internal class EOFToken : OperatorToken
    {
        public EOFToken() : base(OperatorType.EOF, "")
        {
        }
    }

    internal class ParenthesisToken : Token
    {
        public bool IsOpen { get; }

        public ParenthesisToken(bool isOpen, string text) : base(text)
        {
            this.IsOpen = isOpen;
        }
    }

    /// <summary>
    /// "$", the object the formula is evaluated against (inside a lambda argument, the element).
    /// </summary>
    internal class CurrentContextToken : Token
    {
        public CurrentContextToken(string text) : base(text)
        {
        }
    }

    internal class LiteralToken : Token
    {
        public LiteralToken(string text) : base(text)
        {
        }
    }

    internal class IdentifierToken : Token
    {
        public IdentifierToken(string text) : base(text)
        {
        }
    }

    /// <summary>
    /// A string literal; Text holds the characters between the quotes.
    /// </summary>
    internal class StringToken : Token
    {
        public StringToken(string text) : base(text)
        {
        }
    }
}
