/*
 * Drives InvoicingItemTypeValidation with item types built by ItemType, a Load-based definition
 * whose filter, date and quantity formulas can be replaced per case. A null result means valid;
 * otherwise the tests compare the error's Message with literal text or resource strings. Further
 * cases check that the formula engine turns a decimal load member into a double, that overlapping
 * tiers are refused, and that ValidatePartial reports a missing title or a tier whose minimum
 * exceeds its maximum.
 */
using System.Globalization;
using System.Linq.Expressions;
using BriteLor.Properties;
using QuaveVo.FormulaEngine;
using Xunit;
using ZENLARIX.FormulaExtensions;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Invoicing.InvoiceItemTypeDataSources;
using ZENLARIX.Models.Write.Invoicing;
using ZENLARIX.Models.Write.Invoicing.PartialInvoiceItemType;
using ZENLARIX.Utilities.Invoicing;

namespace ZENLARIX.Tests.Invoicing;

/// <summary>
/// An invoice item type is checked before it is saved: its formulas are parsed against the load
/// row, the amount formula can use Rate() and Quantity(), and the first failed check is returned.
/// </summary>
public class InvoicingItemTypeValidationTests
{
    /// <summary>
    /// The defaults form a valid item type, and each optional argument swaps one formula. Flat,
    /// custom and tiered rate sections are all filled, so only rateType changes between rate cases.
    /// Tiers default to an empty array.
    /// </summary>
    private static InvoiceItemType ItemType(InvoiceItemRateFormulaType rateType, string filter = "CropYear = 2024",
        string date = "DeliveryDateTime.DateTime", string quantity = "IfNull(DirtWeight, 0)", params Tier[] tiers) => new()
    {
        Title = "Dirt charge",
        CropYear = 2024,
        Definition = new InvoiceItemTypeDefinition
        {
            InvoiceEngineVersion = 1,
            DataSource = InvoiceItemTypeDataSource.Load,
            FilterFormula = filter,
            RateFormulaType = rateType,
            EntityIdentifierInformation = new EntityIdentifierInformation { Label = "Load", Formula = "ID" },
            DateInformation = new DateInformation { Label = "Delivered", Format = "d", Formula = date },
            QuantityInformation = new QuantityInformation { Label = "Dirt", Format = "N0", Formula = quantity },
            RateInformation = new RateInformation { Label = "Rate", Format = "C" },
            AmountInformation = new AmountInformation { Label = "Amount", Format = "C", Formula = "Rate() * Quantity()" },
            FlatRateInformation = new FlatRateInformation { Rate = 1.5m },
            CustomRateFormula = "If(IsEndOfLot, 2.5, 1.5)",
            TieredRateInformation = new TieredRateInformation { Label = "Tier", Format = "C", Formula = "CropYear", Tiers = tiers },
        }
    };

    /// <summary>
    /// Every tier has rate 1; only the bounds vary.
    /// </summary>
    private static Tier Tier(double minimum, double maximum) => new() { MinimumValue = minimum, MaximumValue = maximum, Rate = 1m };

    private static ValidationError Validate(InvoiceItemType itemType) =>
        InvoicingItemTypeValidation.Validate(itemType, new InvoicingFormulaEngineOptions());

    [Theory]
    [InlineData(InvoiceItemRateFormulaType.FlatRate)]
    [InlineData(InvoiceItemRateFormulaType.Custom)]
    public void CompleteItemTypePasses(InvoiceItemRateFormulaType rateType)
    {
        // A flat rate of 1.5 must not become "1,5" under a decimal-comma culture.
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Null(Validate(ItemType(rateType)));
        }
        finally
        {
            // Restored in finally, so a failing assertion does not leave de-DE on the thread for
            // later tests.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Theory]
    [InlineData("CropYear", "DeliveryDateTime.DateTime", "IfNull(DirtWeight, 0)", "Conditions expression must resolve to a Boolean")]
    [InlineData("CropYear = 2024", "DeliveryDateTime", "IfNull(DirtWeight, 0)", "Date formula must resolve to a DateTime")]
    [InlineData("CropYear = 2024", "DeliveryDateTime.DateTime", "DirtWeight", "Quantity formula must resolve to a non-nullable integer or double")]
    public void FormulaOfTheWrongTypeIsRejected(string filter, string date, string quantity, string expected)
    {
        Assert.Equal(expected, Validate(ItemType(InvoiceItemRateFormulaType.FlatRate, filter, date, quantity))?.Message);
    }

    [Fact]
    public void DecimalMemberEntersAFunctionAsANumber()
    {
        // The parameter has the projection type of the Load data source, the row the item type's
        // formulas are parsed against.
        var load = Expression.Parameter(InvoiceItemTypeDataSource.Load.GetProjectionType());
        var quantity = Expression.Lambda(new FormulaEngine().Parse("IfNull(NetWeightLbs, 0)", load), load).Compile();

        // NetWeightLbs is decimal, and the assertion compares boxed objects, so it passes only if
        // IfNull yields a double.
        Assert.Equal(1234.5, quantity.DynamicInvoke(new Load { NetWeightLbs = 1234.5m }));
    }

    [Fact]
    public void OverlappingTiersAreRejected()
    {
        // The tiers 0–10 and 5–20 share the range 5–10.
        var itemType = ItemType(InvoiceItemRateFormulaType.Tiered, tiers: [Tier(0, 10), Tier(5, 20)]);

        Assert.Equal(Strings.ErrorInvoiceTiersRangeOverlap, Validate(itemType)?.Message);
    }

    /// <summary>
    /// Case one has an empty title, with tiers 0–10 and 0–20. Case two has a valid title, but its
    /// second tier runs from 30 to 20.
    /// </summary>
    public static TheoryData<string, double, string> PartialCases => new()
    {
        { "", 0, Strings.ErrorMissingRequiredInput },
        { "Dirt charge", 30, Strings.ErrorMinimumGreaterThanMaximum },
    };

    [Theory]
    [MemberData(nameof(PartialCases))]
    public void PartialItemTypeReturnsItsError(string title, double secondTierMinimum, string expected)
    {
        // A partial definition carries only labels and tiers, with no formulas, data source or
        // rate type.
        var partial = new PartialInvoiceItemType
        {
            Title = title,
            CropYear = 2024,
            Definition = new PartialInvoiceItemTypeDefinition
            {
                InvoiceEngineVersion = 1,
                EntityIdentifierInformation = new PartialEntityIdentifierInformation { Label = "Load" },
                DateInformation = new PartialDateInformation { Label = "Delivered" },
                QuantityInformation = new PartialQuantityInformation { Label = "Dirt" },
                RateInformation = new PartialRateInformation { Label = "Rate" },
                AmountInformation = new PartialAmountInformation { Label = "Amount" },
                TieredRateInformation = new PartialTieredRateInformation { Label = "Tier", Tiers = [Tier(0, 10), Tier(secondTierMinimum, 20)] },
            }
        };

        Assert.Equal(expected, InvoicingItemTypeValidation.ValidatePartial(partial)?.Message);
    }
}
