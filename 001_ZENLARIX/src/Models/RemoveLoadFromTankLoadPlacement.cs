
/*
 * Placement choices when a load leaves a tank; PreviousLocation is zero.
 */
namespace ZENLARIX.Models;

public enum RemoveLoadFromTankLoadPlacement : int
{
    PreviousLocation = 0,
    PlantStaging = 1,
    NoPlacement = 2
}
