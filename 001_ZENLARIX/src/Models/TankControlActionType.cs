
/*
 * Tank control action kinds numbered one to four, including Heartbeat.
 */
namespace ZENLARIX.Models;

public enum TankControlActionType : int
{
    Initialize = 1,
    DoorMovement = 2,
    InitializeDoorMovement = 3,
    Heartbeat = 4
}
