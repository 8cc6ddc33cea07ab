/*
 * ReportParameter subtype holding a single VehicleIdentifier value for sorting.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Reporting.Parameterizing.Parameters;

public class VehicleIdentifierSortingParameter : ReportParameter
{
    public VehicleIdentifier VehicleIdentifier { get; set; }
}
