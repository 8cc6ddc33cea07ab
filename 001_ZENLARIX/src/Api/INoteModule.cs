/*
 * Declares note operations keyed by int IDs. It also declares note class operations scoped by a
 * table constant byte, with retire, unretire and delete.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Notes;
using ZENLARIX.Models.Write.Notes;
using WriteNote = ZENLARIX.Models.Write.Notes.Note;

namespace ZENLARIX.Api
{
    public interface INoteModule : IApiAgreement
    {
        #region Notes
        /// <summary>
        /// Neither the filters nor the thumbnail flag has a default.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Notes.Note>> Load(NoteFilters filters, bool includeMediaThumbnails);
        public Task<ZENLARIX.Models.Write.Notes.Note> LoadWriteable(int id);
        public Task Save(WriteNote model);
        /// <summary>
        /// Takes no DeleteInfo, unlike DeleteNoteClass.
        /// </summary>
        public Task Delete(int id);
        #endregion

        #region SystemNoteTypes
        public Task<IEnumerable<ZENLARIX.Models.Read.Notes.NoteClass>> LoadNoteClasses(byte tableConstantID, RetiredStatus retiredStatus = RetiredStatus.Active);
        /// <summary>
        /// Takes a short ID here, while delete, retire and unretire take an int.
        /// </summary>
        public Task<ZENLARIX.Models.Write.Notes.NoteClass> LoadNoteClassWriteable(short id);
        public Task SaveNoteClass(ZENLARIX.Models.Write.Notes.NoteClass model);
        public Task DeleteNoteClass(int id, DeleteInfo deleteInfo);
        public Task RetireNoteClass(int id);
        public Task UnretireNoteClass(int id);

        #endregion
    }
}
