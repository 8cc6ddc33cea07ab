/*
 * Renders a MudBlazor dialog for editing a note's text and its set of note classes, building the
 * render tree by hand instead of from markup. On initialization it copies the note's classes into
 * a selected list and loads the active classes for the note's entity table through the note API
 * module. It then drops the already selected ones, so the dropdown offers only the rest. Picking a
 * class in the select moves it from the available list to the selected list, where it shows as a
 * badge, and clicking a badge moves it back. Saving loads a writeable copy of the note by ID,
 * copies the edited text and selected class IDs into it, validates it and saves it, with a loading
 * overlay shown while IsLoading is set.
 */
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Notes;
using MudBlazor;
using Color = MudBlazor.Color;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ZENLARIX.Mobile.Pages.Notes;

public class NoteDialog : ComponentBase
{
    /// <summary>
    /// Added to each plain HTML element rendered here, and written literally into the spinner
    /// markup, so all of them carry the same marker attribute.
    /// </summary>
    private const string ScopeAttribute = "b-j3g88qp36l";

    /// <summary>
    /// SVG path markup passed as the Icon of each selected-class badge.
    /// </summary>
    private const string CloseIcon =
        "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 6.41L17.59 5 12 10.59 6.41 5 5 6.41 10.59 12 5 17.59 6.41 19 12 13.41 17.59 19 19 17.59 13.41 12z\"/>";

    /// <summary>
    /// Supplied by the dialog host; Close and Cancel on it end the dialog.
    /// </summary>
    [CascadingParameter]
    private MudDialogInstance MudDialog { get; set; } = null!;

    /// <summary>
    /// Must be set before initialization, since LoadData reads its Classes and the text field
    /// writes straight into its NoteValue.
    /// </summary>
    [Parameter] public Note Note { get; set; } = null!;

    /// <summary>
    /// Starts false, so an untouched note can be saved; only NoteTextChanged changes it.
    /// </summary>
    public bool SaveDisabled { get; set; }
    public bool IsLoading { get; set; }

    /// <summary>
    /// SelectedNoteClasses and NoteClasses stay disjoint: AddNoteClass and RemoveNoteClass move one
    /// class between them.
    /// </summary>
    public List<NoteClass> SelectedNoteClasses { get; set; } = null!;
    /// <summary>
    /// Bound value of the class select; AddNoteClass clears it after moving it into the selected
    /// list.
    /// </summary>
    public NoteClass? TempNoteClass { get; set; } = null!;
    public List<NoteClass> NoteClasses { get; set; } = null!;

    /// <summary>
    /// The overlay is rendered on every pass and hidden with display:none unless IsLoading.
    /// Sequence numbers are fixed per source position so Blazor's diff can match frames between
    /// renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "loading-overlay");
        builder.AddAttribute(2, "style", IsLoading ? "" : "display:none");
        builder.AddAttribute(3, ScopeAttribute);
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "loading-spinner-container");
        builder.AddAttribute(6, ScopeAttribute);
        builder.AddMarkupContent(7, "<div class=\"loading-spinner\" b-j3g88qp36l></div>");
        builder.OpenElement(8, "span");
        builder.AddAttribute(9, "style", "color:#fff");
        builder.AddAttribute(10, ScopeAttribute);
        builder.AddContent(11, Strings.LoadingEllipsis);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenComponent<MudBlazor.MudDialog>(13);
        // The fragments run when MudDialog renders them, so they read the component's state at
        // that time.
        builder.AddAttribute(14, "DialogContent", (RenderFragment)BuildDialogContent);
        builder.AddAttribute(56, "DialogActions", (RenderFragment)BuildDialogActions);
        builder.CloseComponent();
    }

    private void BuildDialogContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(15);
        builder.AddComponentParameter(16, "Row", true);
        builder.AddComponentParameter(17, "Class", "d-flex flex-grow-1 align-center");
        builder.AddAttribute(18, "ChildContent", (RenderFragment)BuildNoteClassRow);
        builder.CloseComponent();

        builder.OpenComponent<MudTextField<string>>(47);
        builder.AddComponentParameter(48, "AutoGrow", true);
        builder.AddComponentParameter(49, "Label", "Note");
        builder.AddComponentParameter(50, "Lines", 2);
        builder.AddComponentParameter(51, "Variant", Variant.Filled);
        // With Immediate set, this fires while typing, so the Save button's state follows each
        // edit.
        builder.AddComponentParameter(52, "TextChanged", EventCallback.Factory.Create<string>(this, NoteTextChanged));
        builder.AddComponentParameter(53, "Immediate", true);
        builder.AddComponentParameter(54, "Value", Note.NoteValue);
        // Edits go straight into the passed-in Note object, so they remain on it even when the
        // dialog is cancelled.
        builder.AddComponentParameter(55, "ValueChanged",
            EventCallback.Factory.Create<string>(this, value => Note.NoteValue = value));
        builder.CloseComponent();
    }

    private void BuildNoteClassRow(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudSelect<NoteClass>>(19);
        builder.AddComponentParameter(20, "Class", "flex-none");
        builder.AddComponentParameter(21, "Placeholder", Strings.Class);
        builder.AddComponentParameter(22, "AnchorOrigin", Origin.CenterCenter);
        // AddNoteClass ignores the values passed here and reads TempNoteClass, which the
        // ValueChanged callback below sets.
        builder.AddComponentParameter(23, "SelectedValuesChanged",
            EventCallback.Factory.Create<IEnumerable<NoteClass>>(this, AddNoteClass));
        builder.AddComponentParameter(24, "Variant", Variant.Outlined);
        builder.AddComponentParameter(25, "Margin", Margin.Dense);
        builder.AddComponentParameter(26, "Value", TempNoteClass);
        builder.AddComponentParameter(27, "ValueChanged",
            EventCallback.Factory.Create<NoteClass>(this, value => TempNoteClass = value));
        builder.AddAttribute(28, "ChildContent", (RenderFragment)(itemsBuilder =>
        {
            // NoteClasses is null until the API call in LoadData returns, and stays null if it
            // throws, so the select then has no items.
            if (NoteClasses == null)
                return;
            foreach (var noteClass in NoteClasses)
            {
                itemsBuilder.OpenComponent<MudSelectItem<NoteClass>>(29);
                itemsBuilder.AddComponentParameter(30, "Value", noteClass);
                itemsBuilder.AddAttribute(31, "ChildContent",
                    (RenderFragment)(itemBuilder => itemBuilder.AddContent(32, noteClass.Name)));
                itemsBuilder.CloseComponent();
            }
        }));
        builder.CloseComponent();

        if (SelectedNoteClasses == null)
            return;
        foreach (var noteClass in SelectedNoteClasses)
        {
            builder.OpenComponent<MudBadge>(33);
            builder.AddComponentParameter(34, "Origin", Origin.TopRight);
            builder.AddComponentParameter(35, "Overlap", true);
            builder.AddComponentParameter(36, "Color", Color.Error);
            builder.AddComponentParameter(37, "Bordered", true);
            builder.AddComponentParameter(38, "Icon", CloseIcon);
            builder.AddComponentParameter(39, "OnClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveNoteClass(noteClass)));
            builder.AddAttribute(40, "ChildContent", (RenderFragment)(labelBuilder =>
            {
                labelBuilder.OpenElement(41, "button");
                labelBuilder.AddAttribute(42, "class", "note_class_label");
                // Both colors come from the class data and are placed into the inline style as
                // they are.
                labelBuilder.AddAttribute(43, "style",
                    "background-color: " + noteClass.Color + "; color: " + noteClass.TextColor + ";");
                labelBuilder.AddAttribute(44, ScopeAttribute);
                labelBuilder.AddContent(45, noteClass.Name);
                labelBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }
    }

    private void BuildDialogActions(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudButton>(57);
        builder.AddComponentParameter(58, "Disabled", SaveDisabled);
        builder.AddComponentParameter(59, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveClicked));
        builder.AddComponentParameter(60, "Variant", Variant.Filled);
        builder.AddComponentParameter(61, "Color", Color.Primary);
        builder.AddAttribute(62, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(63, Strings.Save)));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(65);
        builder.AddComponentParameter(66, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelClicked));
        builder.AddComponentParameter(67, "Variant", Variant.Filled);
        builder.AddComponentParameter(68, "Color", Color.Error);
        builder.AddAttribute(69, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(70, Strings.Cancel)));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        await LoadData();
    }

    private async Task LoadData()
    {
        // ToList makes a separate list, so adding and removing classes here leaves Note.Classes
        // unchanged.
        SelectedNoteClasses = Note.Classes.ToList();
        IsLoading = true;
        try
        {
            // Only active classes for the note's entity table are offered.
            NoteClasses = (await ApiProvider.Get<Api.INoteModule>().LoadNoteClasses(Note.EntityTableConstantID,
                RetiredStatus.Active)).ToList();
            // Matching is by ID because the loaded objects are different instances. Example:
            // loaded IDs 1, 2, 3 with the note already holding 2 leaves 1 and 3 in the select.
            if (SelectedNoteClasses.Count != 0)
                NoteClasses = NoteClasses.Where(x => !SelectedNoteClasses.Any(y => x.ID == y.ID)).ToList();
        }
        catch (ApiResponseException e)
        {
            // On either kind of failure the message is shown and NoteClasses stays null.
            await DialogService.ShowMessageBox(Strings.Error, e.Message);
        }
        catch (Exception e)
        {
            await DialogService.ShowMessageBox(Strings.Error, e.Message);
        }
        finally
        {
            // Runs in every outcome, so the overlay is hidden once loading ends.
            IsLoading = false;
        }
    }

    [Inject] private IDialogService DialogService { get; set; } = null!;

    /// <summary>
    /// Reads Note.NoteValue instead of the callback's argument. Example: text made of only spaces
    /// disables Save.
    /// </summary>
    private void NoteTextChanged()
    {
        SaveDisabled = string.IsNullOrWhiteSpace(Note.NoteValue);
    }

    private async Task SaveClicked()
    {
        IsLoading = true;
        try
        {
            // A fresh writeable copy is loaded by ID, and only the text and class IDs are copied
            // onto it.
            var modifiedNote = await ApiProvider.Get<Api.INoteModule>().LoadWriteable(Note.ID);
            modifiedNote.NoteValue = Note.NoteValue;
            modifiedNote.ClassIDs = SelectedNoteClasses.Select(x => x.ID).ToList();
            var validationResult = modifiedNote.ValidateModel();
            // A non-null result is a validation failure. The message is shown and the dialog
            // stays open without saving, so the input can be corrected.
            if (validationResult != null)
            {
                await DialogService.ShowMessageBox(Strings.Error, validationResult.Message);
                // The early return skips MudDialog.Close below, so the dialog stays open for
                // corrections.
                IsLoading = false;
                return;
            }
            await ApiProvider.Get<Api.INoteModule>().Save(modifiedNote);
        }
        catch (ApiResponseException e)
        {
            await DialogService.ShowMessageBox(Strings.Error, e.Message);
        }
        catch (Exception e)
        {
            await DialogService.ShowMessageBox(Strings.Error, e.Message);
        }
        finally
        {
            IsLoading = false;
        }
        // Reached after a successful save and also after an exception's message box, since both
        // catch blocks fall through to here.
        MudDialog.Close();
    }

    /// <summary>
    /// Skips the move when the select has no value. Removal from NoteClasses succeeds because
    /// TempNoteClass is an instance taken from that list.
    /// </summary>
    private void AddNoteClass()
    {
        if (TempNoteClass != null)
        {
            SelectedNoteClasses.Add(TempNoteClass);
            NoteClasses.Remove(TempNoteClass);
            TempNoteClass = null;
        }
    }

    /// <summary>
    /// The class is appended to the end of the available list, so after a remove and re-add the
    /// select's order can differ from the loaded order. The null-conditional covers a failed load
    /// that left NoteClasses null.
    /// </summary>
    private void RemoveNoteClass(NoteClass noteClass)
    {
        SelectedNoteClasses.Remove(noteClass);
        NoteClasses?.Add(noteClass);
    }

    /// <summary>
    /// Ends the dialog as cancelled without calling the API, though text edits are already on the
    /// Note object.
    /// </summary>
    private void CancelClicked()
    {
        MudDialog.Cancel();
    }
}
