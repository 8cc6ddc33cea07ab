/*
 * Which vehicle number identifies it: marked number at zero, or license plate.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum VehicleIdentifier : int
{
    [Description("Marked #")]
    MarkedNumber = 0,

    [Description("License Plate #")]
    LicensePlate = 1
}
