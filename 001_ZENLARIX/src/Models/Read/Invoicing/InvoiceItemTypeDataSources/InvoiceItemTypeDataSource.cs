
/*
 * Source of data for an invoice item type; None is zero.
 */
namespace ZENLARIX.Models.Read.Invoicing.InvoiceItemTypeDataSources;

public enum InvoiceItemTypeDataSource
{
    None = 0,
    Load = 1,
    Inventory = 2,
    Run = 3
}
