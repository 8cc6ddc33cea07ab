/*
 * Precleaner flow states with implicit values; None is zero, so reordering members renumbers them.
 */
namespace ZENLARIX.Models.Read.Plants.TankControl;

public enum PrecleanerFlowState
{
    None,
    ValidLoad,
    ValidLot,
    Invalid,
    OverflowInvalid,
    OverflowValid,
    Valid,
    InvalidBelts,
    TopDoorInvalid,
    TopDoorMixed,
    ContinuationAreaMixed
}
