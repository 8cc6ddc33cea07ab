namespace ZENLARIX.Reporting.Plant.BinToBulk
{
    /// <summary>
    /// Lists bin-to-bulk processes: one object data source of BinToBulk rows.
    /// </summary>
    public class BinToBulkReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.BinToBulkReport.BinToBulk));
}
