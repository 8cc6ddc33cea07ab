/*
 * Weight cert modes; None is zero, and the other is ExternallyStamped.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum WeightCertMode : int
{
    [Description("No Weight Cert")]
    None = 0,

    [Description("Externally Stamped")]
    ExternallyStamped = 1
}
