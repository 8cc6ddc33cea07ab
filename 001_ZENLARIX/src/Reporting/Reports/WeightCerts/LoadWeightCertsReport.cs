namespace ZENLARIX.Reporting.Reports.WeightCerts
{
    /// <summary>
    /// Lists load weight certificates: one object data source of LoadWeightCertModel rows.
    /// </summary>
    public class LoadWeightCertsReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.LoadWeightCertModel));
}
