using System;

namespace QuaveVo.FormulaEngine
{
    /// <summary>
    /// Thrown when a formula cannot be read or built. Position is the index in the formula text
    /// where the problem was found, or -1 when it is not known.
    /// </summary>
    public class FormulaEngineException : Exception
    {
        public int Position { get; } = -1;

        public FormulaEngineException(string message) : base(message)
        {
        }

        public FormulaEngineException(string message, int position) : base(message)
        {
            this.Position = position;
        }
    }
}
