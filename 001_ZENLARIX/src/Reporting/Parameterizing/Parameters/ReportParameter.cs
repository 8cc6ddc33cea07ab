/*
 * Empty, non-abstract base whose JSON form names its concrete subtype.
 */
namespace ZENLARIX.Reporting.Parameterizing.Parameters;

public class ReportParameter
{
}
