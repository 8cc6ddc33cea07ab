/*
 * Enumerates per-load and per-pound rate units; zero is None, so an unset unit reads as None.
 */
using System.ComponentModel;

namespace ZENLARIX.Models
{
    public enum DosageRateUnit
    {
        None = 0,
        [Description("Load")] PER_LOAD = 1,
        [Description("Lb")] PER_LB = 2
    }
}
