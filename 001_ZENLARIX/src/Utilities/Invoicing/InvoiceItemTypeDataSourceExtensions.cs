using ZENLARIX.Models.Read.Invoicing.InvoiceItemTypeDataSources;

namespace ZENLARIX.Utilities.Invoicing;

public static class InvoiceItemTypeDataSourceExtensions
{
    /// <summary>
    /// The row type an invoice item's formulas read from: the entity the data source names.
    /// </summary>
    public static Type GetProjectionType(this InvoiceItemTypeDataSource dataSource) => dataSource switch
    {
        InvoiceItemTypeDataSource.Load => typeof(Models.Read.Loads.Load),
        InvoiceItemTypeDataSource.Inventory => typeof(Models.Read.Inventories.Inventory),
        InvoiceItemTypeDataSource.Run => typeof(Models.Read.Plants.Run),
        _ => throw new NotImplementedException()
    };
}
