using System.Linq.Expressions;
using QuaveVo.FormulaEngine;
using QuaveVo.FormulaEngine.Functions;

namespace ZENLARIX.FormulaExtensions
{
    /// <summary>
    /// Formula engine options for invoice amounts: the formula can call Rate() and Quantity(), which
    /// stand for the rate and quantity expressions set beforehand.
    /// </summary>
    public class InvoicingFormulaEngineOptions : FormulaEngineOptions, IInvoicingFormulaEngineOptions
    {
        private Expression rateExpression;
        private Expression quantityExpression;

        public void SetRateExpression(Expression rateExpression)
        {
            this.rateExpression = rateExpression;
        }

        public void SetQuantityExpression(Expression quantityExpression)
        {
            this.quantityExpression = quantityExpression;
        }

        [FunctionListing(FunctionCategory.Custom, "Rate()", CustomCategoryName = "Invoicing", Description = "Returns the rate of the invoice item.")]
        public Expression Rate()
        {
            return this.rateExpression;
        }

        [FunctionListing(FunctionCategory.Custom, "Quantity()", CustomCategoryName = "Invoicing", Description = "Returns the quantity of the invoice item.")]
        public Expression Quantity()
        {
            return this.quantityExpression;
        }
    }
}
