
/*
 * Choices when a tank assignment leaves a run; BackInTank is zero.
 */
namespace ZENLARIX.Models;

public enum RemoveTankAssignmentFromRunLoadPlacement : int
{
    BackInTank = 0,
    InPlantStaging = 1,
    DeleteTankAssignment = 2
}
