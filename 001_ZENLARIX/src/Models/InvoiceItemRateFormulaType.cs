/*
 * Rate formula kinds for invoice items; only FlatRate has a Description.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum InvoiceItemRateFormulaType : int
{
    None = 0,

    [Description("Flat Rate")]
    FlatRate = 1,

    Tiered = 2,

    Custom = 3
}
