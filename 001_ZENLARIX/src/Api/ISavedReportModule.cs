/*
 * Declares the asynchronous contract for saved reports: list all, check for a match, save and
 * delete by ID. Load takes no filters, and Save returns no ID.
 */
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Reporting;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface ISavedReportModule : IApiAgreement
    {
        Task<IEnumerable<SavedReport>> Load();

        /// <summary>
        /// Returns a bool for a Write SavedReport model, the same type that Save accepts.
        /// </summary>
        Task<bool> HasMatchingReport(Models.Write.Reporting.SavedReport model);

        Task Save(Models.Write.Reporting.SavedReport model);

        Task Delete(int savedReportID);
    }
}
