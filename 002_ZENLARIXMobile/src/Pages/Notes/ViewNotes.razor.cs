/*
 * Holds the notes dialog's state and handlers: it loads an entity's notes and note classes through
 * the note API, keeps the unfiltered result in _notes and a filtered copy in Notes, and tracks the
 * classes chosen for filtering and for a new note. Each action except the class selection handlers
 * and CancelClicked runs through ExecuteWithErrorHandlingAsync, which shows the loading overlay
 * and turns exceptions into message boxes. Most of these actions end with LoadData, which resets
 * selections and refetches everything.
 */
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.Notes;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZENLARIX.Mobile.Pages.Notes
{
    public partial class ViewNotes
    { 
        /// <summary>
        /// Supplied by the surrounding MudBlazor dialog; it provides the title and closes the
        /// dialog on cancel.
        /// </summary>
        [CascadingParameter] private MudDialogInstance MudDialog { get; set; }
        [Inject] private IDialogService DialogService { get; set; }
        [Parameter] public NotesParameter NoteParameter { get; set; }
        public Note NewNote { get; set; }
        public bool IsLoading { get; set; }
        public List<Note> Notes { get; set; }
        /// <summary>
        /// Unfiltered notes from the last load; the filter handlers rebuild Notes from this, so
        /// removing a filter can bring notes back.
        /// </summary>
        private IEnumerable<Note> _notes { get; set; }
        public List<NoteClass> SelectedNoteClasses { get; set; }
        public NoteClass? TempNoteClass { get; set; }
        public List<NoteClass>? NoteClasses { get; set; }
        public List<NoteClass> SelectedNoteClassFilters { get; set; }
        public NoteClass? TempNoteClassFilter { get; set; }
        public List<NoteClass>? NoteClassFilters { get; set; }
        /// <summary>
        /// Starts true so Add stays disabled until text is typed.
        /// </summary>
        public bool AddNoteDisabled { get; set; } = true;
        protected override async Task OnInitializedAsync()
        {
            // NoteParameter must be set before initialization, since the new note copies its
            // entity keys; the user comes from Globals.User.
            NewNote = new Note()
            {
                EntityTableConstantID = NoteParameter.EntityTableConstantID,
                EntityPK1 = NoteParameter.EntityPK1,
                EntityPK2 = NoteParameter.EntityPK2,
                User = Globals.User
            };
            await LoadData();
        }
        private async Task LoadData()
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                // Selections are reset on every load, so after saving, deleting, editing or
                // attaching, any chosen classes and filters are cleared and Notes shows all loaded
                // notes.
                SelectedNoteClasses = new List<NoteClass>();
                SelectedNoteClassFilters = new List<NoteClass>();
                _notes = await ApiProvider.Get<ZENLARIX.Api.INoteModule>().Load(new() { EntityTableConstantID =  NoteParameter.EntityTableConstantID, EntityPK = NoteParameter.EntityPK1, EntityPK2 = NoteParameter.EntityPK2 }, true);
                Notes = _notes.ToList();
                NoteClasses = (await ApiProvider.Get<ZENLARIX.Api.INoteModule>().LoadNoteClasses(NoteParameter.EntityTableConstantID)).ToList();
                // Each class list comes from its own ToList, so moving a class out of the new-note
                // picker does not affect the filter picker.
                NoteClassFilters = (await ApiProvider.Get<ZENLARIX.Api.INoteModule>().LoadNoteClasses(NoteParameter.EntityTableConstantID)).ToList();
            });
        }

        private void NoteTextChanged()
        {
            // Whitespace-only text, such as three spaces, counts as empty and keeps Add disabled.
            AddNoteDisabled = string.IsNullOrWhiteSpace(NewNote.NoteValue);
        }

        private async Task AttachFileClicked(Note note)
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                var parameters = new DialogParameters<MediaUploadOptionDialog> { { x => x.Note, note } };
                var result = await (await this.DialogService.ShowAsync<MediaUploadOptionDialog>("", parameters)).Result;
                if (!result.Canceled)
                {
                    // A non-canceled result's Data is stored as NewNote's media group when it is a
                    // Guid, and as null otherwise; AddNoteClicked sends it with the next saved
                    // note.
                    NewNote.MediaGroupID = result.Data as Guid?;
                }
                // Reloads whether or not the upload dialog was canceled.
                await LoadData();
            });
        }

        private async Task DeleteNoteClicked(int noteID)
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                var dialogResult = await DialogService.ShowMessageBox(Strings.Delete, Strings.AreYouSureYouWantToDeleteThisNote, Strings.Yes, Strings.No);
                // Only a true result deletes; No (false) or a dismissed box (null) leaves the note
                // untouched.
                if (dialogResult.HasValue && dialogResult.Value)
                {
                    await ApiProvider.Get<ZENLARIX.Api.INoteModule>().Delete(noteID);
                    await LoadData();
                }
            });
        }

        private void AddNoteClass()
        {
            // Moving the class from NoteClasses to SelectedNoteClasses removes it from the picker,
            // so it cannot be added twice.
            if (TempNoteClass != null)
            {
                this.SelectedNoteClasses.Add(TempNoteClass);
                this.NoteClasses.Remove(TempNoteClass);
                TempNoteClass = null;
            }
        }
        private void RemoveNoteClass(NoteClass noteClass)
        {
            this.SelectedNoteClasses.Remove(noteClass);
            // Returned classes are appended, so they reappear at the end of the picker rather than
            // in their original place.
            this.NoteClasses.Add(noteClass);
        }

        private void AddNoteClassFilter()
        {
            if (TempNoteClassFilter != null)
            {
                this.SelectedNoteClassFilters.Add(TempNoteClassFilter);
                this.NoteClassFilters.Remove(TempNoteClassFilter);
                TempNoteClassFilter = null;
                // A note stays only if its class IDs include every active filter; with filters A
                // and B, a note tagged A, B and C stays while one tagged only A is dropped.
                this.Notes = this._notes
                     .Where(note =>
                     {
                         return this.SelectedNoteClassFilters.All(classFilter => note.Classes.Select(noteClass => noteClass.ID).Contains(classFilter.ID));
                     }).ToList();  
            }
        }
        private void RemoveNoteClassFilter(NoteClass noteClassFilter)
        {
            this.SelectedNoteClassFilters.Remove(noteClassFilter);
            this.NoteClassFilters.Add(noteClassFilter);
            this.Notes = this._notes
                     .Where(note =>
                     {
                         // With no filters left, All is true for every note, so the full list
                         // returns.
                         return this.SelectedNoteClassFilters.All(classFilter => note.Classes.Select(noteClass => noteClass.ID).Contains(classFilter.ID));
                     }).ToList();
             
        }
        private async Task EditNoteClicked(Note note)
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                var parameters = new DialogParameters<NoteDialog>
                {
                    { x => x.Note, note }
                };
                // The edit dialog's result is ignored; the list is reloaded once the dialog closes
                // either way.
                await (await this.DialogService.ShowAsync<NoteDialog>($"Edit Note {note.ID}", parameters, new DialogOptions { MaxWidth = MaxWidth.ExtraLarge, FullWidth = true })).Result;
                await LoadData();
            });
        }
        private async Task AddNoteClicked()
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                var newNote = new ZENLARIX.Models.Write.Notes.Note()
                {
                    EntityTableConstantID = NewNote.EntityTableConstantID,
                    NoteValue = NewNote.NoteValue,
                    MediaGroupID = NewNote.MediaGroupID,
                    EntityPk = NoteParameter.EntityPK1,
                    EntityPk2 = NewNote.EntityPK2,
                    UserID = NewNote.User.ID,
                    ClassIDs = SelectedNoteClasses.Select(x => x.ID).ToList()
                };
                // A non-null validation result blocks the save and shows its message, and nothing
                // is sent to the API.
                var validationResult = newNote.ValidateModel();
                if (validationResult != null)
                {
                    await DialogService.ShowMessageBox(Strings.Error, validationResult.Message, "OK");
                    return;
                }
                await ApiProvider.Get<ZENLARIX.Api.INoteModule>().Save(newNote);                    
                // A fresh NewNote clears the text field and the attached media group before the
                // reload.
                NewNote = new Note()
                {
                    EntityTableConstantID = NoteParameter.EntityTableConstantID,
                    EntityPK1 = NoteParameter.EntityPK1,
                    EntityPK2 = NoteParameter.EntityPK2,
                    User = Globals.User
                };
                await LoadData();
            });
        }
        private async Task AttachNewNoteFileClicked() { await AttachFileClicked(NewNote); }
        private async void CancelClicked()
        {
            var dialogResult = await DialogService.ShowMessageBox(Strings.Cancel, Strings.AreYouSureYouWantToCancel, Strings.Yes, Strings.No);
            if (dialogResult.HasValue && dialogResult.Value)
            {
                MudDialog.Close();
            }
        }
        /// <summary>
        /// Sets IsLoading and re-renders before awaiting, so the overlay shows during the call; the
        /// finally block hides it even when the action throws.
        /// </summary>
        private async Task ExecuteWithErrorHandlingAsync(Func<Task> action)
        {
            IsLoading = true;
            StateHasChanged();
            try
            {
                await action();
            }
            catch (ApiResponseException ex)
            {
                await DialogService.ShowMessageBox(Strings.Error, ex.Message, "OK");
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are also written to the console, while
                // ApiResponseException messages are only shown to the user.
                Console.WriteLine(ex);
                await DialogService.ShowMessageBox(Strings.Error, ex.Message, "OK");
            }
            finally
            {
                IsLoading = false;
                StateHasChanged();
            }
        }
    }
}
