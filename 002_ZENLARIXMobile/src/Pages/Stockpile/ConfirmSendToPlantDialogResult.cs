/*
 * Groups a nullable Plant and two nullable Trailer values into one settable result object.
 */
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Trucking;

namespace ZENLARIX.Mobile.Pages.Stockpile;

internal class ConfirmSendToPlantDialogResult
{
    public Plant? Plant { get; set; }
    public Trailer? FTrailer { get; set; }
    public Trailer? RTrailer { get; set; }
}
