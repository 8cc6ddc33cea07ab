/*
 * Serves two static demo notes and one demo note class to the note module interface. Load and
 * LoadNoteClasses return these lists whatever their arguments. Delete and Save complete at once
 * without touching the lists, so a deleted or saved note looks unchanged on the next Load.
 * LoadWriteable returns a fresh, empty write model for any id. Members that edit, retire or
 * unretire note classes throw NotImplementedException.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Notes;
using ZENLARIX.Models.Read.Users;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockNoteModule : INoteModule
    {
        /// <summary>
        /// Public and static, so any code can change these shared notes. Note 1 holds its own
        /// NoteClass instance with the same values as the entry in DemoNoteClasses. Note 2 has an
        /// empty Classes list rather than null, so iterating its classes is always possible.
        /// </summary>
        public static List<Note> DemoNotes = new List<Note>() {
            new Note()
            {
                ID = 1,
                NoteValue = "Demo: Test Test Test",
                Classes = new List<NoteClass>()
                {
                    new NoteClass()
                    {
                        ID = 1,
                        Name = "Demo Class",
                        Color = "#FF0000"
                    }
                },
                User = new User()
                {
                    Name = "User 1"
                }
            },
            new Note()
            {
                ID = 2,
                NoteValue = "Demo",
                Classes = new List<NoteClass>(),
                User = new User()
                {
                    Name = "User 2"
                }
            }
        };

        public static List<NoteClass> DemoNoteClasses = new List<NoteClass>()
        {
            new NoteClass()
            {
                ID = 1,
                Name = "Demo Class",
                Color = "#FF0000"
            }
        };

        /// <summary>
        /// Task.FromResult(0) serves as an already completed Task. The id is ignored and DemoNotes
        /// keeps its entries.
        /// </summary>
        public Task Delete(int id)
        {
            return Task.FromResult(0);
        }

        public Task DeleteNoteClass(int id, DeleteInfo deleteInfo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns both demo notes even when filters would exclude them. includeMediaThumbnails has
        /// no effect.
        /// </summary>
        public Task<IEnumerable<Note>> Load(NoteFilters filters, bool includeMediaThumbnails)
        {
            return Task.FromResult(DemoNotes.AsEnumerable());


        }

        /// <summary>
        /// tableConstantID and retiredStatus are ignored; the single demo class is always returned.
        /// </summary>
        public Task<IEnumerable<NoteClass>> LoadNoteClasses(byte tableConstantID, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            return Task.FromResult(DemoNoteClasses.AsEnumerable());
        }

        public Task<ZENLARIX.Models.Write.Notes.NoteClass> LoadNoteClassWriteable(short id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Each call builds a new write-model Note with default property values, regardless of id.
        /// </summary>
        public Task<ZENLARIX.Models.Write.Notes.Note> LoadWriteable(int id)
        {
            return Task.FromResult(new ZENLARIX.Models.Write.Notes.Note());
        }

        public Task RetireNoteClass(int id)
        {
            throw new NotImplementedException();
        }

        public Task Save(ZENLARIX.Models.Write.Notes.Note model)
        {
            return Task.FromResult(0);
        }

        public Task SaveNoteClass(ZENLARIX.Models.Write.Notes.NoteClass model)
        {
            throw new NotImplementedException();
        }

        public Task UnretireNoteClass(int id)
        {
            throw new NotImplementedException();
        }
    }
}
