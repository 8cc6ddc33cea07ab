/*
 * Processing states of a load: zero is Unspecified, and three members carry short Description
 * labels (Tank, Run/Tank, Run).
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum LoadStatus : int
{
    Unspecified = 0,

    Unprocessed = 1,

    [Description("Tank")]
    InTank = 2,

    [Description("Run/Tank")]
    PartiallyProcessed = 3,

    [Description("Run")]
    FullyProcessed = 4,

    NotApplicable = 5,

    Undeliverable = 6
}
