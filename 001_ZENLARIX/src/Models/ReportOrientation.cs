/*
 * Page orientations for reports; Landscape is zero, the enum's default.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum ReportOrientation : int
{
    Landscape = 0,

    [Description("Landscape Legal")]
    LandscapeLegal = 1,
    Portrait = 2
}
