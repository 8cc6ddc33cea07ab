
/*
 * Report detail levels; Detail is zero, the enum's default value.
 */
namespace ZENLARIX.Models;

public enum ReportStyle : int
{
    Detail = 0,
    Summary = 1
}
