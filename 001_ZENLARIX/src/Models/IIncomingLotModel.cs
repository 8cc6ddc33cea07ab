/*
 * Declares the settable keys of an incoming lot: grower, field, static variety, farming type and
 * crop year.
 */
namespace ZENLARIX.Models
{
    public interface IIncomingLotModel
    {
        int GrowerID { get; set; }
        int FieldID { get; set; }
        int StaticVarietyID { get; set; }
        FarmingType FarmingTypeID { get; set; }
        int CropYear { get; set; }
    }
}
