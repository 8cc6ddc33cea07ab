/*
 * Declares one asynchronous inventory search taking filters, a column-name list and a tag flag,
 * returning FullSearchInventory rows.
 */
using ZENLARIX.Models.Read.Inventories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IFullSearchInventoryModule : IApiAgreement
    {
        public Task<IEnumerable<FullSearchInventory>> ProjectedSearch(FullSearchInventoryFilters filterOptions, List<string> columns, bool includeTags);
    }
}
