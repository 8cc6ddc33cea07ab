/*
 * Declares the asynchronous contract for reading the list of report definitions.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models.Read.Reporting;

namespace ZENLARIX.Api
{
    public interface IReportingModule : IApiAgreement
    {
        Task<IEnumerable<ReportDefinition>> LoadReportDefinitions();
    }
}
