/*
 * Declares setters for the rate and quantity expressions, each passed as a System.Linq expression
 * tree.
 */
namespace ZENLARIX.FormulaExtensions
{
    public interface IInvoicingFormulaEngineOptions
    {
        void SetRateExpression(System.Linq.Expressions.Expression rateExpression);

        void SetQuantityExpression(System.Linq.Expressions.Expression quantityExpression);
    }
}
