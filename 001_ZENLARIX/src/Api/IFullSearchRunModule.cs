/*
 * Declares one asynchronous run search taking filters, a column-name list and a tag flag,
 * returning FullSearchRun rows.
 */
using ZENLARIX.Models.Read.Plants;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IFullSearchRunModule : IApiAgreement
    {
        public Task<IEnumerable<FullSearchRun>> ProjectedSearch(FullSearchRunFilters filterOptions, List<string> columns, bool includeTags);
    }
}
