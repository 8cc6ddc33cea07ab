/*
 * Returns the SharedReportHeaderInformation through an interface that can be injected.
 */
using ZENLARIX.Reporting.Models;
namespace ZENLARIX.Services
{
    public interface ISharedReportHeaderInformationProvider
    {
        SharedReportHeaderInformation GetSharedReportHeaderInformation();
    }
}
