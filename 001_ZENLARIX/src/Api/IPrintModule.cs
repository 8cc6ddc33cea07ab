/*
 * Declares the asynchronous contract for print jobs: a filtered list of jobs, per-site print job
 * settings and a batch save. Settings are read in Read form for given jobs, or in Write form for
 * every entry of a site. The Write form is the one that Save accepts back as a collection.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Print;
using ZENLARIX.Models.Write.Print;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using ZENLARIX.Api.ClientModel;

namespace ZENLARIX.Api
{
    public interface IPrintModule : IApiAgreement
    {
        #region Read
        Task<IEnumerable<Models.Read.Print.PrintJob>> LoadPrintJobs(PrintJobFilters filters = null);
        /// <summary>
        /// The job argument is Models.PrintJob, not the Models.Read.Print.PrintJob returned by
        /// LoadPrintJobs.
        /// </summary>
        Task<Models.Read.Print.PrintJobBySite> LoadPrintJobBySite(int siteID, Models.PrintJob printJob);
        /// <summary>
        /// The plural form takes a collection of the same Models.PrintJob values for one site.
        /// </summary>
        Task<IEnumerable<Models.Read.Print.PrintJobBySite>> LoadPrintJobsBySite(int siteID, IEnumerable<Models.PrintJob> printJobs);
        #endregion
        
        #region Write
        Task<IEnumerable<Models.Write.Print.PrintJobBySite>> LoadWritablePrintJobsBySite(int siteID);
        
        /// <summary>
        /// Saves a whole collection in one call, with no site ID and no return value.
        /// </summary>
        Task Save(IEnumerable<Models.Write.Print.PrintJobBySite> printJobBySites);
        #endregion
    }
}
