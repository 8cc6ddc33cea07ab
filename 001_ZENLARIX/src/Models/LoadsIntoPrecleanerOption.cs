/*
 * Which loads may go into a precleaner; AnyLoad is zero, so an unset value of this enum means any
 * load.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum LoadsIntoPrecleanerOption : int
{
    [Description("Any Load")]
    AnyLoad = 0,

    [Description("Loads Assigned to Staging Areas")]
    StagingAssignedLoads = 1,

    [Description("Loads Assigned to Plant Staging Areas")]
    PlantAssignedLoads = 2
}
