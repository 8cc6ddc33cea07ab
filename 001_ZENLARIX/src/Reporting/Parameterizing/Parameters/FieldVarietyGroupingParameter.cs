/*
 * ReportParameter subtype holding two independent boolean flags, Field and Variety.
 */
namespace ZENLARIX.Reporting.Parameterizing.Parameters;
public class FieldVarietyGroupingParameter : ReportParameter
{
    public bool Field { get; set; }
    public bool Variety { get; set; }
}
