using BriteLor.Models.Read;

namespace ZENLARIX.Models.Read.Invoicing.InvoiceItemTypeDataSources;

/// <summary>
/// Entity an invoice item takes its data from.
/// </summary>
public enum InvoiceItemTypeDataSource
{
    Load = 1,
    Inventory = 2,
    Run = 3
}
