/*
 * Declares shift operations scoped by plant and crop year: bulk saving, filtered reads, updating
 * with separate lists of changed and deleted shifts, and deleting with a DeleteInfo record.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Write.Plants;
using ZENLARIX.Models.Write.Shifts;

namespace ZENLARIX.Api
{
    public interface IShiftModule : IApiAgreement
    {
        Task SaveBulkShifts(BulkShift bulkShift);

        Task UpdateShifts(int plantID, int cropYear, IEnumerable<Shift> updatedShifts, List<Shift> deletedShifts);

        Task<IEnumerable<Shift>> LoadShifts(ShiftFilters filters);

        Task DeleteShifts(int plantID, int cropYear, DeleteInfo deleteInfo);
    }
}
