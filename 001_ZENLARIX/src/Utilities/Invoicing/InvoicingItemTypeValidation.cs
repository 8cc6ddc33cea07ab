/*
 * Validates invoice item type definitions and returns the first ValidationError found, or null.
 * Validate runs the model checks, then parses each formula against one parameter typed as the data
 * source's projection and checks the result type. The filter must give a bool, the date a
 * DateTime, and quantity, tier value, rate and amount an int or double. The rate and quantity
 * expressions go into the options before the amount formula is parsed with those options, so the
 * amount formula can build on them. ValidatePartial runs only the model and tier checks.
 */
using ZENLARIX.FormulaExtensions;
using ZENLARIX.Models;
using ZENLARIX.Models.Write;
using ZENLARIX.Models.Write.Invoicing;
using BriteLor.Properties;
using QuaveVo.FormulaEngine;

namespace ZENLARIX.Utilities.Invoicing;

public static class InvoicingItemTypeValidation
{
    public static ValidationError? Validate(InvoiceItemType invoiceItemType,
        FormulaEngineOptions invoicingFormulaEngineOptions)
    {
        var modelError = invoiceItemType.ValidateModel();
        if (modelError is not null) return modelError;

        // The match is exact: int?, decimal, long or float results are all rejected.
        var validNumberTypes = new List<Type>
        {
            typeof(int),
            typeof(double)
        };

        var formulaEngine = new FormulaEngine();

        // One parameter expression is shared by every parse below, so all formulas read the same
        // projected row.
        var parameter =
            System.Linq.Expressions.Expression.Parameter(
                invoiceItemType.Definition.DataSource.GetProjectionType());

        var filterExpression =
            formulaEngine.Parse(invoiceItemType.Definition.FilterFormula, parameter);

        if (filterExpression.Type != typeof(bool))
            return new ValidationError("Conditions expression must resolve to a Boolean");

        var dateExpression = formulaEngine.Parse(invoiceItemType.Definition.DateInformation.Formula, parameter);

        if (dateExpression.Type != typeof(DateTime))
            return new ValidationError("Date formula must resolve to a DateTime");

        var quantityExpression = formulaEngine.Parse(invoiceItemType.Definition.QuantityInformation.Formula, parameter);

        if (!validNumberTypes.Contains(quantityExpression.Type))
            return new ValidationError("Quantity formula must resolve to a non-nullable integer or double");

        // Tier ranges and the tier value formula are checked only for tiered rates.
        if (invoiceItemType.Definition.RateFormulaType == InvoiceItemRateFormulaType.Tiered)
        {
            var tierError = ValidateInvoiceTiers(invoiceItemType.Definition.TieredRateInformation.Tiers);
            if (tierError is not null) return tierError;

            var tierValueExpression =
                formulaEngine.Parse(invoiceItemType.Definition.TieredRateInformation.Formula, parameter);
            if (!validNumberTypes.Contains(tierValueExpression.Type))
                return new ValidationError("Tier value formula must resolve to a non-nullable integer or double");
        }

        // FlatRate renders its rate with the invariant culture, so 1.5 becomes "1.5" and not "1,5"
        // under comma-decimal cultures. Tiered uses the constant text "0.00" in place of a rate
        // formula. Any other enum value throws.
        var rateFormula = invoiceItemType.Definition.RateFormulaType switch
        {
            InvoiceItemRateFormulaType.FlatRate => invoiceItemType.Definition.FlatRateInformation.Rate.ToString(System.Globalization.CultureInfo.InvariantCulture),
            InvoiceItemRateFormulaType.Tiered => "0.00",
            InvoiceItemRateFormulaType.Custom => invoiceItemType.Definition.CustomRateFormula,
            _ => throw new NotImplementedException()
        };

        var rateExpression = formulaEngine.Parse(rateFormula, parameter);

        if (!validNumberTypes.Contains(rateExpression.Type))
            return new ValidationError("Rate formula must resolve to a non-nullable integer or double");

        // This check comes after all the formula checks, so a definition can pass them all and
        // then fail here with an exception instead of a ValidationError.
        if (invoicingFormulaEngineOptions is not IInvoicingFormulaEngineOptions invoicingFormulaEngineOptionsInternal)
            throw new NotImplementedException();

        // These calls change the options object the caller passed in, and they must come before
        // the amount parse that uses those options.
        invoicingFormulaEngineOptionsInternal.SetRateExpression(rateExpression);
        invoicingFormulaEngineOptionsInternal.SetQuantityExpression(quantityExpression);

        // Unlike the earlier engines, this one is built with the options, so the amount formula
        // can use what they provide.
        var amountExpression =
            new FormulaEngine(invoicingFormulaEngineOptions).Parse(invoiceItemType.Definition.AmountInformation.Formula,
                parameter);

        if (!validNumberTypes.Contains(amountExpression.Type))
            return new ValidationError("Amount formula must resolve to a non-nullable integer or double");

        return null;
    }

    public static ValidationError? ValidatePartial(
        Models.Write.Invoicing.PartialInvoiceItemType.PartialInvoiceItemType partialInvoiceItemType)
    {
        var modelError = partialInvoiceItemType.ValidateModel();
        if (modelError is not null) return modelError;

        if (partialInvoiceItemType.Definition.TieredRateInformation is not null)
        {
            var tierError = ValidateInvoiceTiers(partialInvoiceItemType.Definition.TieredRateInformation.Tiers);
            if (tierError is not null)
                return tierError;
        }

        return null;
    }

    public static ValidationError? ValidateInvoiceTiers(IEnumerable<Tier> tiers)
    {
        // Equal minimum and maximum values pass; only an inverted range is rejected. An empty
        // sequence passes both checks.
        if (tiers.Any(x => x.MaximumValue < x.MinimumValue))
            return new ValidationError(Strings.ErrorMinimumGreaterThanMaximum);

        // Compares each tier with every other tier, so the cost grows with the square of the tier
        // count and the sequence is enumerated repeatedly. What counts as an overlap, such as
        // shared endpoints, is decided by RangeComparer.
        foreach (var tier in tiers)
        {
            if (tiers.Where(x => x != tier)
                .Any(x => RangeComparer.DoesRangeOverlap(x.MinimumValue, x.MaximumValue, tier.MinimumValue,
                    tier.MaximumValue)))
            {
                return new ValidationError(Strings.ErrorInvoiceTiersRangeOverlap);
            }
        }

        return null;
    }
}
