namespace QuaveVo.FormulaEngine
{
    /// <summary>
    /// Settings for a FormulaEngine. A subclass supplies extra formula functions: each public
    /// method it declares with [FunctionListing] that returns Expression can be called by name in
    /// formulas, like the built-in functions; instance methods are invoked on this options object.
    /// </summary>
    public class FormulaEngineOptions
    {
    }
}
