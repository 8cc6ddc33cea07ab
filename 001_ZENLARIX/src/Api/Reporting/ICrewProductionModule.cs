/*
 * Declares one report read returning crew production shifts for required filters.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface ICrewProductionModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.CrewProduction.CrewProductionShift>> LoadCrewProductionShifts(CrewProductionFilters filters);
    }
}
