/*
 * Lists the operator and separator kinds, plus an end-of-input marker, that the formula engine
 * distinguishes.
 */
namespace QuaveVo.FormulaEngine
{
    internal enum OperatorType
    {
        EOF,
        Dot,
        Add,
        Subtract,
        Multiply,
        Divide,
        Modulo,
        Comma,
        Not,
        And,
        Or,
        Equal,
        NotEqual,
        GreaterThan,
        LessThan,
        GreaterThanOrEqual,
        LessThanOrEqual,
    }
}
