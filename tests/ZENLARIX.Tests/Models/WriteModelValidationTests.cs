/*
 * Checks that ValidateModel on write models returns null when every rule passes, and otherwise
 * returns the message of the first rule that fails. Expected messages are given as Strings
 * resource names and resolved through Message, so the InlineData rows can stay constants. Other
 * cases cover models that are validated through an inner part, and models whose required parts
 * were never assigned.
 */
using BriteLor.Properties;
using ZENLARIX.Models;
using ZENLARIX.Models.Write.Fumigation;
using ZENLARIX.Models.Write.Growers;
using ZENLARIX.Models.Write.Invoicing;
using ZENLARIX.Models.Write.Trucking;
using ZENLARIX.Models.Write.Users;

namespace ZENLARIX.Tests.Models;

public class WriteModelValidationTests
{
    // ---- Users: ChangePasswordInformation

    [Theory]
    [InlineData("old", "new", "new", null)]
    [InlineData(" ", "new", "new", nameof(Strings.ErrorMissingRequiredInput))]
    [InlineData("old", "", "new", nameof(Strings.ErrorMissingRequiredInput))]
    [InlineData("old", "new", null, nameof(Strings.ErrorMissingRequiredInput))]
    [InlineData("same", "same", "same", nameof(Strings.InvalidPassword))]
    [InlineData("old", "new", "other", nameof(Strings.ErrorPasswordMismatch))]
    public void ChangePassword_ReturnsFirstFailedRule(string current, string next, string confirm, string expected)
    {
        var model = new ChangePasswordInformation { CurrentPassword = current, NewPassword = next, ConfirmPassword = confirm };

        Assert.Equal(Message(expected), model.ValidateModel()?.Message);
    }

    // ---- Fumigation: Fumigant

    [Theory]
    [InlineData("Phosphine", DosageAmountUnit.LB, DosageRateUnit.PER_LOAD, 3, null)]
    [InlineData("", DosageAmountUnit.LB, DosageRateUnit.PER_LOAD, 3, nameof(Strings.ErrorMissingRequiredInput))]
    [InlineData("Phosphine", DosageAmountUnit.None, DosageRateUnit.PER_LOAD, 3, nameof(Strings.ErrorMissingRequiredInput))]
    [InlineData("Phosphine", DosageAmountUnit.LB, DosageRateUnit.PER_LOAD, 0, nameof(Strings.InvalidDaysUntilExpiration))]
    public void Fumigant_ReturnsFirstFailedRule(string description, DosageAmountUnit amountUnit, DosageRateUnit rateUnit, int days, string expected)
    {
        var model = new Fumigant { Description = description, DosageAmountUnit = amountUnit, DosageRateUnit = rateUnit, DaysUntilExpiration = days };

        Assert.Equal(Message(expected), model.ValidateModel()?.Message);
    }

    // ---- Growers: a tagged Field validates through TagModel into its current FieldInformation

    [Theory]
    [InlineData(FarmingType.Conventional, null)]
    [InlineData(FarmingType.Unknown, nameof(Strings.ErrorMissingRequiredInput))]
    public void Field_ValidatesItsCurrentInformation(FarmingType farmingType, string expected)
    {
        var model = new Field
        {
            CurrentFieldInformation = new FieldInformation { Name = "North 40", StateID = 5, CountyID = 7, FarmingTypeID = farmingType }
        };

        Assert.Equal(Message(expected), model.ValidateModel()?.Message);
    }

    // ---- Trucking: a Trailer is refused through its Vehicle's message

    [Theory]
    [InlineData("7ABC123", null)]
    [InlineData(" ", nameof(Strings.ErrorMissingRequiredInput))]
    public void Trailer_NeedsItsVehiclesLicensePlate(string plate, string expected)
    {
        var model = new Trailer { Vehicle = new Vehicle { LicensePlate = plate } };

        Assert.Equal(Message(expected), model.ValidateModel()?.Message);
    }

    // ---- A part that was never assigned is reported, not dereferenced

    [Fact]
    public void UnassignedParts_AreReportedAsErrors()
    {
        // The Planting and the invoice item type fill some fields but leave others unassigned.
        // Each is still expected to return a missing-input message instead of throwing. A default
        // Invoice is refused with the invoice-selection message.
        var planting = new Planting { StaticVarietyID = 3, CropTypeID = CropType.Almonds, DatePlanted = new DateOnly(2020, 2, 1) };
        var itemType = new InvoiceItemType { Title = "Dirt charge", CropYear = 2024 };

        Assert.Equal(Strings.ErrorMissingRequiredInput, planting.ValidateModel()?.Message);
        Assert.Equal(Strings.ErrorInvalidInvoiceSelection, new Invoice().ValidateModel()?.Message);
        Assert.Equal(Strings.ErrorMissingRequiredInput, itemType.ValidateModel()?.Message);
    }

    /// <summary>
    /// A null name stays null, so valid rows compare null with null. Otherwise the static Strings
    /// property of that name is read by reflection, and an unknown name throws there.
    /// </summary>
    private static string Message(string stringsName) =>
        stringsName == null ? null : (string)typeof(Strings).GetProperty(stringsName)!.GetValue(null);
}
