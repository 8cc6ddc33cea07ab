/*
 * Tank door states with implicit values counted from zero, Unknown first.
 */
namespace ZENLARIX.Models.Read.Plants.TankControl;

public enum DoorState
{
    Unknown,
    Open,
    Closed,
    Inactive
}
