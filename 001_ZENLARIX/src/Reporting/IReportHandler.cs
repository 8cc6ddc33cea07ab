/*
 * Contract for building a Telerik Report asynchronously from a title plus optional filters and
 * parameters, which default to null. The alias makes ReportParameter mean the project's own type,
 * not Telerik's.
 */
using Telerik.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using ReportParameter = ZENLARIX.Reporting.Parameterizing.Parameters.ReportParameter;

namespace ZENLARIX.Reporting;

public interface IReportHandler
{
    Task<Report> GenerateReport(string reportTitle, IEnumerable<Filter> filters = null, IEnumerable<ReportParameter> parameters = null, CancellationToken cancellationToken = default);
}
