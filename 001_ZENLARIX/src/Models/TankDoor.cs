
/*
 * Tank door positions: Top is one, Bottom two, with no zero member.
 */
namespace ZENLARIX.Models;

public enum TankDoor : int
{
    Top = 1,
    Bottom = 2
}
