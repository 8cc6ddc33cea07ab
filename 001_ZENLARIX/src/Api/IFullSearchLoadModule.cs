/*
 * Declares one asynchronous load search taking filters, a column-name list and a tag flag,
 * returning FullSearchLoad rows.
 */
using ZENLARIX.Models.Read.Loads;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IFullSearchLoadModule : IApiAgreement
    {
        public Task<IEnumerable<FullSearchLoad>> ProjectedSearch(FullSearchLoadFilters filterOptions, List<string> columns, bool includeTags);
    }
}
