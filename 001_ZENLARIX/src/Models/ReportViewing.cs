/*
 * Report output choice, view or save to PDF; View is zero.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum ReportViewing : int
{
    View = 0,

    [Description("Save to PDF")]
    SaveToPDF = 1
}
