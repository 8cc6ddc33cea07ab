/*
 * Plain auto-properties satisfying IIncomingLotModel; unlike the bindable models, setting them
 * notifies nothing.
 */
namespace ZENLARIX.Models.Read;

public class IncomingLot : IIncomingLotModel
{
    public int GrowerID { get; set; }

    public int FieldID { get; set; }

    public int StaticVarietyID { get; set; }

    public FarmingType FarmingTypeID { get; set; }

    public int CropYear { get; set; }
}
