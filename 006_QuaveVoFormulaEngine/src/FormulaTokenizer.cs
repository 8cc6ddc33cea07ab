/*
 * Turns a formula string into tokens that a caller pulls one at a time by calling NextToken and
 * then reading CurrentToken. A private reader walks the string with an index that starts before
 * the first character. The tokenizer keeps one character of lookahead in currentChar, with '\0'
 * standing for end of input. Each NextToken call skips whitespace and then tries operators and
 * punctuation, numbers, identifiers with the AND/OR keywords, and double-quoted strings, in that
 * order. Anything else throws FormulaEngineException with the reader index. The constructor reads
 * the first character, so tokens can be requested right after construction.
 */
using System;
using System.Linq;
using System.Text;

namespace QuaveVo.FormulaEngine
{
    class FormulaTokenizer
    {
        /// <summary>
        /// Cursor over the formula string whose Read and Peek return a character as an int, or -1
        /// past the end.
        /// </summary>
        private class FormulaStringReader
        {
            string str;
            /// <summary>
            /// Index of the character last returned by Read; -1 means nothing has been read yet, so
            /// the first Read returns index 0.
            /// </summary>
            public int ReadIndex { get; private set; } = -1;
            public FormulaStringReader(string s)
            {
                this.str = s;
            }
            public int Read()
            {
                // For "ab" (length 2), Read returns 'a' and 'b' at indexes 0 and 1; then 1 is not
                // below 1, so it returns -1 and ReadIndex stays on the last character.
                if (this.ReadIndex < this.str.Length - 1 )
                {
                    this.ReadIndex++;
                    return this.str[this.ReadIndex];
                }
                else
                {
                    return -1;
                }
            }
            /// <summary>
            /// Returns the character after ReadIndex without moving, or -1 when ReadIndex already
            /// sits on the last character.
            /// </summary>
            public int Peek()
            {
                if (this.ReadIndex < this.str.Length - 1)
                {
                    return this.str[this.ReadIndex + 1];
                }
                else
                {
                    return -1;
                }
            }

            /// <summary>
            /// Moves the cursor so that the next Read returns the character at position + 1.
            /// </summary>
            public void Seek(int position)
            {
                this.ReadIndex = position;
            }
        }


        FormulaStringReader reader;
        /// <summary>
        /// Because currentChar has already been read, this is the index of the character the
        /// tokenizer is looking at, or of the last character once input is exhausted; errors report
        /// it as their position.
        /// </summary>
        public int ReadIndex => this.reader.ReadIndex;

        /// <summary>
        /// One character of lookahead: the first character of the next token, or '\0' at end of
        /// input.
        /// </summary>
        char currentChar;
        /// <summary>
        /// Null until the first NextToken call.
        /// </summary>
        public Token CurrentToken { get; private set; }

        public FormulaTokenizer(string formula)
        {
                this.reader = new FormulaStringReader(formula);
            // Primes currentChar so the first NextToken sees the first character of the formula.
            NextChar();
        }

        private void NextChar()
        {
            int c = this.reader.Read();
            // -1 from the reader becomes '\0', so a NUL character inside the formula also reads as
            // end of input.
            currentChar = c < 0 ? '\0' : (char)c;
        }
        private char Peek()
        {
            int c = this.reader.Peek();
            return c < 0 ? '\0' : (char)c;
        }
        
        /// <summary>
        /// Leaves currentChar on the first character after the token just read. At end of input it
        /// sets an EOFToken without advancing, so repeated calls keep returning end of input.
        /// </summary>
        public void NextToken()
        {
            while (Char.IsWhiteSpace(currentChar))
            {
                NextChar();
            }
            Token t = null;
            
            switch (currentChar)
            {
                case '\0':
                    CurrentToken = new EOFToken();
                    return;
                // A '.' followed by a digit leaves t null and drops to the number branch below;
                // any other '.' is the Dot operator.
                case '.':
                    if(!Char.IsDigit(Peek()))
                        t = new OperatorToken(OperatorType.Dot, currentChar.ToString());
                    break;
                case '$':
                    t = new CurrentContextToken(currentChar.ToString());
                    break;
                case '+':
                    t = new OperatorToken(OperatorType.Add, currentChar.ToString());
                    break;
                case '-':
                    t = new OperatorToken(OperatorType.Subtract, currentChar.ToString());
                    break;
                case '*':
                    t = new OperatorToken(OperatorType.Multiply, currentChar.ToString());
                    break;
                case '/':
                    t = new OperatorToken(OperatorType.Divide, currentChar.ToString());
                    break;
                case '%':
                    t = new OperatorToken(OperatorType.Modulo, currentChar.ToString());
                    break;
                case '(':
                    t = new ParenthesisToken(true, currentChar.ToString());
                    break;
                case ')':
                    t = new ParenthesisToken(false, currentChar.ToString());
                    break;
                case ',':
                    t = new OperatorToken(OperatorType.Comma, currentChar.ToString());
                    break;
                case '!':
                    // For two-character operators the first character is consumed here and the
                    // shared NextChar below consumes the second, so after "!=" currentChar is just
                    // past '='.
                    if (Peek() == '=')
                    {
                        NextChar();
                        t = new OperatorToken(OperatorType.NotEqual, "!=");
                    }
                    else
                    {
                        t = new OperatorToken(OperatorType.Not, currentChar.ToString());
                    }
                    break;
                case '&':
                    t = new OperatorToken(OperatorType.And, currentChar.ToString());
                    break;
                case '|':
                    t = new OperatorToken(OperatorType.Or, currentChar.ToString());
                    break;
                case '=':
                    t = new OperatorToken(OperatorType.Equal, currentChar.ToString());
                    break;
                case '>':
                    if(Peek() == '=')
                    {
                        NextChar();
                        t = new OperatorToken(OperatorType.GreaterThanOrEqual, ">=");
                    }
                    else
                    {
                        t = new OperatorToken(OperatorType.GreaterThan, currentChar.ToString());
                    }
                    break;
                case '<':
                    if (Peek() == '=')
                    {
                        NextChar();
                        t = new OperatorToken(OperatorType.LessThanOrEqual, "<=");
                    }
                    else if(Peek() == '>')
                    {
                        // "<>" is another spelling of not-equal and produces the same token text
                        // "!=" as "!=" does.
                        NextChar();
                        t = new OperatorToken(OperatorType.NotEqual, "!=");
                    }
                    else
                    {
                        t = new OperatorToken(OperatorType.LessThan, currentChar.ToString());
                    }
                    break;
            }
            // Only the switch cases set t, and each leaves currentChar on the operator's last
            // character, so one NextChar moves past it.
            if (t != null)
            {
                NextChar();
                this.CurrentToken = t;
                return;
            }
            // Reached for digits and for a '.' followed by a digit, so ".5" becomes the literal
            // ".5"; the text goes to LiteralToken as written.
            if (Char.IsDigit(currentChar) || currentChar == '.')
            {

                StringBuilder sb = new StringBuilder();
                bool foundDecimal = false;
                // Refuses only a dot that follows a dot: "1..2" yields "1." and "1.2.3" is read
                // whole. foundDecimal is overwritten on each character, so it is true only while
                // the previous character was the dot.
                while (Char.IsDigit(currentChar) || (!foundDecimal && currentChar == '.'))
                {
                    sb.Append(currentChar);
                    foundDecimal = currentChar == '.';
                    NextChar();
                }
                this.CurrentToken = new LiteralToken(sb.ToString());
                return;
            }
            // Identifiers must start with a letter and may then hold letters, digits and
            // underscores, so "a_1" is one identifier, while a leading '_' falls through to the
            // unknown-token error.
            if (Char.IsLetter(currentChar))
            {
                var sb = new StringBuilder();
                while (Char.IsLetterOrDigit(this.currentChar) || this.currentChar == '_')
                {
                    sb.Append(this.currentChar);
                    this.NextChar();
                }
                string identifier = sb.ToString();
                // AND and OR written as words become operator tokens instead of identifiers.
                var specialOperator = HandleSpecialOperatorKeywords(identifier);
                if( specialOperator != null)
                {
                    this.CurrentToken = specialOperator;
                    return;
                }
                this.CurrentToken = new IdentifierToken(identifier);
                return;
            }
            // Strings are delimited by double quotes with no escape handling: the content runs to
            // the next '"', so a quote cannot appear inside a string.
            if (currentChar == '"')
            {
                StringBuilder sb = new StringBuilder();
                this.NextChar();
                while(this.currentChar != '"')
                {
                    // currentChar is '\0' only at end of input or at a NUL, so a missing closing
                    // quote throws with the index of the last character read.
                    if(this.currentChar == 0)
                    {
                        throw new FormulaEngineException("Unterminated string literal found.", this.reader.ReadIndex);
                    }
                    sb.Append(this.currentChar);
                    this.NextChar();
                }
                // Skips the closing quote so the next token starts after it.
                this.NextChar();
                this.CurrentToken = new StringToken(sb.ToString());
                return;
            }
            // Any other character, such as '#' or a leading '_', ends up here with its own index
            // as the position.
            throw new FormulaEngineException("Unknown Token Found", this.reader.ReadIndex);
        }

        /// <summary>
        /// The comparison ignores case, so "and", "And" and "AND" all become And operators, while
        /// the token keeps the spelling from the formula. Any other identifier returns null and
        /// stays an identifier.
        /// </summary>
        private Token HandleSpecialOperatorKeywords(string identifier)
        {
            if (identifier.ToUpperInvariant() == "AND")
            {
                return new OperatorToken(OperatorType.And, identifier);
            }
            else if (identifier.ToUpperInvariant() == "OR")
            {
                return new OperatorToken(OperatorType.Or, identifier);
            }
            return null;
        }
    }


}
