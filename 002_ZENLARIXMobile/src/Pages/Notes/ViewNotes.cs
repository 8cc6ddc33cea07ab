/*
 * Renders the notes dialog by building Blazor's render tree in code, with one builder method per
 * region: the loading overlay and title, the class filter row, the scrolling note list, the class
 * picker for a new note, the new-note text field and the action buttons. Every value shown comes
 * from the state and handlers in the ViewNotes partial class, such as Notes, the selected class
 * lists, NewNote and IsLoading. Any handler that changes that state and triggers a render changes
 * what these builders emit. Per-note and per-class pieces come from shared helpers called inside
 * loops: BuildNoteCard, BuildClassBadge and BuildClassLabel.
 */
using ZENLARIX.Models.Read.Notes;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Color = MudBlazor.Color;
using System;
using System.Collections.Generic;

namespace ZENLARIX.Mobile.Pages.Notes
{
    public partial class ViewNotes : ComponentBase
    {
        /// <summary>
        /// Wraps everything in a MudDialog whose DialogContent fragment is BuildDialogContent; the
        /// cascaded dialog instance supplies the title shown inside.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            // The builders below use hand-written sequence numbers, and each builder method starts
            // again from 0, while inline fragments continue their method's numbering. Within one
            // builder the numbers must stay constant and ascending so Blazor can diff renders, so a
            // new element inserted later must not reuse or reorder them.
            builder.AddAttribute(1, "DialogContent", (RenderFragment)BuildDialogContent);
            builder.CloseComponent();
        }

        private void BuildDialogContent(RenderTreeBuilder builder)
        {
            // The loading overlay is always emitted and only toggled with an inline display style,
            // so the element tree keeps the same shape whether or not IsLoading is set, and the
            // sequence numbers below stay aligned between renders.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "loading-overlay");
            // An empty style lets the overlay's CSS class show it; ExecuteWithErrorHandlingAsync
            // sets IsLoading around each call and re-renders.
            builder.AddAttribute(2, "style", IsLoading ? "" : "display:none");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "loading-spinner-container");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "loading-spinner");
            builder.CloseElement();
            builder.OpenElement(7, "span");
            builder.AddAttribute(8, "style", "color:#fff");
            builder.AddContent(9, Strings.LoadingEllipsis);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // A zero-spacing stack lays out, top to bottom, the title, filter row, note list,
            // class row, new-note field and buttons; each row's contents come from a separate
            // builder method.
            builder.OpenComponent<MudStack>(10);
            builder.AddAttribute(11, "Spacing", 0);
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudText>(13);
                content.AddAttribute(14, "Typo", Typo.h5);
                // MudDialog here is the cascaded dialog instance property, not the component type,
                // so the title passed when the dialog was shown appears as the heading.
                content.AddAttribute(15, "ChildContent", (RenderFragment)(title => title.AddContent(16, MudDialog.Title)));
                content.CloseComponent();

                content.OpenComponent<MudStack>(17);
                content.AddAttribute(18, "Row", true);
                content.AddAttribute(19, "Class", "d-flex flex-grow-1 align-center");
                content.AddAttribute(20, "ChildContent", (RenderFragment)BuildFilterRow);
                content.CloseComponent();

                content.OpenComponent<MudPaper>(21);
                content.AddAttribute(22, "Class", "mb-3");
                content.AddAttribute(23, "ChildContent", (RenderFragment)BuildNoteList);
                content.CloseComponent();

                content.OpenComponent<MudStack>(24);
                content.AddAttribute(25, "Row", true);
                content.AddAttribute(26, "Class", "d-flex flex-grow-1 align-center");
                content.AddAttribute(27, "ChildContent", (RenderFragment)BuildClassRow);
                content.CloseComponent();

                // The new-note field binds two ways to NewNote.NoteValue; with Immediate set it
                // reports each keystroke, which keeps the Add button's enabled state current while
                // typing.
                content.OpenComponent<MudTextField<string>>(28);
                content.AddAttribute(29, "Class", "mb-2");
                content.AddAttribute(30, "Label", "New Note");
                content.AddAttribute(31, "Variant", Variant.Filled);
                content.AddAttribute(32, "Lines", 2);
                content.AddAttribute(33, "Adornment", Adornment.End);
                content.AddAttribute(34, "AdornmentIcon", Icons.Material.Filled.AttachFile);
                // The attach icon at the field's end opens the media upload dialog for the unsaved
                // NewNote rather than for an existing note.
                content.AddAttribute(35, "OnAdornmentClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AttachNewNoteFileClicked()));
                content.AddAttribute(36, "Immediate", true);
                // NoteTextChanged takes no argument and reads NewNote.NoteValue, which the
                // ValueChanged callback below keeps updated.
                content.AddAttribute(37, "TextChanged", EventCallback.Factory.Create<string>(this, (Action)NoteTextChanged));
                content.AddAttribute(38, "Value", NewNote.NoteValue);
                content.AddAttribute(39, "ValueChanged", EventCallback.Factory.Create<string>(this, value => NewNote.NoteValue = value));
                content.CloseComponent();

                content.OpenComponent<MudStack>(40);
                content.AddAttribute(41, "Row", true);
                content.AddAttribute(42, "Justify", Justify.FlexEnd);
                content.AddAttribute(43, "ChildContent", (RenderFragment)BuildButtons);
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the filter picker followed by one removable badge per active filter; choosing a
        /// value moves it out of the picker's list and into SelectedNoteClassFilters, which also
        /// narrows the note list.
        /// </summary>
        private void BuildFilterRow(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<NoteClass>>(0);
            builder.AddAttribute(1, "Class", "flex-none");
            builder.AddAttribute(2, "Placeholder", Strings.Filter);
            builder.AddAttribute(3, "AnchorOrigin", Origin.CenterCenter);
            // AddNoteClassFilter acts on TempNoteClassFilter, the value written by ValueChanged
            // below, and sets it back to null after moving it into the active filters.
            builder.AddAttribute(4, "SelectedValuesChanged", EventCallback.Factory.Create<IEnumerable<NoteClass>>(this, (Action)AddNoteClassFilter));
            builder.AddAttribute(5, "Variant", Variant.Outlined);
            builder.AddAttribute(6, "Margin", Margin.Dense);
            builder.AddAttribute(7, "Value", TempNoteClassFilter);
            builder.AddAttribute(8, "ValueChanged", EventCallback.Factory.Create<NoteClass>(this, value => TempNoteClassFilter = value));
            // Only classes still in NoteClassFilters are offered, so an active filter cannot be
            // picked a second time until its badge is removed.
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(items =>
            {
                if (NoteClassFilters != null)
                {
                    foreach (var noteClass in NoteClassFilters)
                    {
                        items.OpenComponent<MudSelectItem<NoteClass>>(10);
                        items.AddAttribute(11, "Value", noteClass);
                        items.AddAttribute(12, "ChildContent", (RenderFragment)(item => item.AddContent(13, noteClass.Name)));
                        items.CloseComponent();
                    }
                }
            }));
            builder.CloseComponent();

            // Each active filter is shown as a badge whose close icon calls RemoveNoteClassFilter
            // for that class, which puts the class back into the picker list.
            if (SelectedNoteClassFilters != null)
            {
                foreach (var noteClass in SelectedNoteClassFilters)
                {
                    // A region per iteration gives BuildClassBadge's own sequence numbers, which
                    // start at 0, a separate scope, so repeating them for each badge does not
                    // clash with this method's numbers.
                    builder.OpenRegion(14);
                    BuildClassBadge(builder, noteClass, () => RemoveNoteClassFilter(noteClass));
                    builder.CloseRegion();
                }
            }
        }

        /// <summary>
        /// Mirrors BuildFilterRow for the classes that will be attached to the new note, using
        /// NoteClasses, TempNoteClass and SelectedNoteClasses instead; these selections only affect
        /// what AddNoteClicked saves, not which notes are listed.
        /// </summary>
        private void BuildClassRow(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<NoteClass>>(0);
            builder.AddAttribute(1, "Class", "flex-none");
            builder.AddAttribute(2, "Placeholder", Strings.Class);
            builder.AddAttribute(3, "AnchorOrigin", Origin.CenterCenter);
            builder.AddAttribute(4, "SelectedValuesChanged", EventCallback.Factory.Create<IEnumerable<NoteClass>>(this, (Action)AddNoteClass));
            builder.AddAttribute(5, "Variant", Variant.Outlined);
            builder.AddAttribute(6, "Margin", Margin.Dense);
            builder.AddAttribute(7, "Value", TempNoteClass);
            builder.AddAttribute(8, "ValueChanged", EventCallback.Factory.Create<NoteClass>(this, value => TempNoteClass = value));
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(items =>
            {
                if (NoteClasses != null)
                {
                    foreach (var noteClass in NoteClasses)
                    {
                        items.OpenComponent<MudSelectItem<NoteClass>>(10);
                        items.AddAttribute(11, "Value", noteClass);
                        items.AddAttribute(12, "ChildContent", (RenderFragment)(item => item.AddContent(13, noteClass.Name)));
                        items.CloseComponent();
                    }
                }
            }));
            builder.CloseComponent();

            if (SelectedNoteClasses != null)
            {
                foreach (var noteClass in SelectedNoteClasses)
                {
                    builder.OpenRegion(14);
                    BuildClassBadge(builder, noteClass, () => RemoveNoteClass(noteClass));
                    builder.CloseRegion();
                }
            }
        }

        /// <summary>
        /// Shared by both picker rows: a close badge over the class label, where clicking the badge
        /// runs the supplied removeClicked action, which the caller binds to the right list.
        /// </summary>
        private void BuildClassBadge(RenderTreeBuilder builder, NoteClass noteClass, Action removeClicked)
        {
            builder.OpenComponent<MudBadge>(0);
            builder.AddAttribute(1, "Origin", Origin.TopRight);
            builder.AddAttribute(2, "Overlap", true);
            builder.AddAttribute(3, "Color", Color.Error);
            builder.AddAttribute(4, "Bordered", true);
            builder.AddAttribute(5, "Icon", Icons.Material.Filled.Close);
            builder.AddAttribute(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, removeClicked));
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(label => BuildClassLabel(label, noteClass)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Static because it reads only its NoteClass argument; it draws the badges in the picker
        /// rows and, without a badge, the class tags on each note card.
        /// </summary>
        private static void BuildClassLabel(RenderTreeBuilder builder, NoteClass noteClass)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "note_class_label");
            // Colors are interpolated from the class record as CSS values; for example, a class
            // with Color '#ff0000' and TextColor '#ffffff' renders as white text on red.
            builder.AddAttribute(2, "style", $"background-color: {noteClass.Color}; color: {noteClass.TextColor};");
            builder.AddContent(3, noteClass.Name);
            builder.CloseElement();
        }

        /// <summary>
        /// Lists every note in Notes, the filtered copy of the loaded notes, inside a fixed-height
        /// container that scrolls once the cards exceed 60% of the viewport height.
        /// </summary>
        private void BuildNoteList(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column");
            builder.AddAttribute(2, "style", "height: 60vh; overflow-y: scroll");
            if (this.Notes != null)
            {
                foreach (var note in this.Notes)
                {
                    // Each card reuses sequence 3 without a region or key, so Blazor matches cards
                    // to notes by position when the list changes.
                    builder.OpenComponent<MudCard>(3);
                    builder.AddAttribute(4, "Outlined", true);
                    builder.AddAttribute(5, "ChildContent", (RenderFragment)(card => BuildNoteCard(card, note)));
                    builder.CloseComponent();
                }
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Fills one note's card with a header holding the author, a timestamp and an actions menu,
        /// then a body with the note text, its class tags and, when present, a thumbnail with a
        /// media count badge.
        /// </summary>
        private void BuildNoteCard(RenderTreeBuilder builder, Note note)
        {
            builder.OpenComponent<MudCardHeader>(0);
            builder.AddAttribute(1, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudStack>(2);
                header.AddAttribute(3, "Spacing", 0);
                header.AddAttribute(4, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudText>(5);
                    stack.AddAttribute(6, "Typo", Typo.h6);
                    stack.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(8, note.User.Name)));
                    stack.CloseComponent();
                    stack.OpenComponent<MudText>(9);
                    stack.AddAttribute(10, "Typo", Typo.button);
                    // Shows the last edit time when LastEditDTS has a value and otherwise the
                    // creation time DTS, both as month/day/year with a 12-hour clock and an AM/PM
                    // marker.
                    stack.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(12, note.LastEditDTS?.ToString("MM/dd/yyyy hh:mm tt") ?? note.DTS.ToString("MM/dd/yyyy hh:mm tt"))));
                    stack.CloseComponent();
                }));
                header.CloseComponent();
            }));
            // The menu items pass this card's note to the handlers; each lambda captures the
            // foreach variable, which C# makes fresh per iteration, so every card acts on its own
            // note.
            builder.AddAttribute(13, "CardHeaderActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<MudMenu>(14);
                actions.AddAttribute(15, "Icon", Icons.Material.Filled.MoreVert);
                actions.AddAttribute(16, "AnchorOrigin", Origin.BottomCenter);
                actions.AddAttribute(17, "FullWidth", true);
                actions.AddAttribute(18, "ChildContent", (RenderFragment)(menu =>
                {
                    menu.OpenComponent<MudMenuItem>(19);
                    menu.AddAttribute(20, "IconColor", Color.Default);
                    menu.AddAttribute(21, "Icon", Icons.Material.Filled.Edit);
                    menu.AddAttribute(22, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditNoteClicked(note)));
                    menu.CloseComponent();
                    menu.OpenComponent<MudMenuItem>(23);
                    menu.AddAttribute(24, "IconColor", Color.Default);
                    menu.AddAttribute(25, "Icon", Icons.Material.Filled.AttachFile);
                    menu.AddAttribute(26, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AttachFileClicked(note)));
                    menu.CloseComponent();
                    menu.OpenComponent<MudMenuItem>(27);
                    menu.AddAttribute(28, "IconColor", Color.Error);
                    menu.AddAttribute(29, "Icon", Icons.Material.Filled.DeleteForever);
                    // Delete passes only the note ID; DeleteNoteClicked asks for confirmation
                    // before calling the API.
                    menu.AddAttribute(30, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteNoteClicked(note.ID)));
                    menu.CloseComponent();
                }));
                actions.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudStack>(31);
            builder.AddAttribute(32, "Row", true);
            builder.AddAttribute(33, "Justify", Justify.SpaceBetween);
            builder.AddAttribute(34, "Class", "pa-5");
            builder.AddAttribute(35, "ChildContent", (RenderFragment)(row =>
            {
                row.OpenComponent<MudStack>(36);
                row.AddAttribute(37, "Spacing", 0);
                row.AddAttribute(38, "ChildContent", (RenderFragment)(body =>
                {
                    body.OpenComponent<MudText>(39);
                    body.AddAttribute(40, "Typo", Typo.subtitle2);
                    body.AddAttribute(41, "ChildContent", (RenderFragment)(text => text.AddContent(42, note.NoteValue)));
                    body.CloseComponent();
                    // The class tag row is skipped entirely when Classes is null, while an empty
                    // list still emits an empty stack.
                    if (note.Classes != null)
                    {
                        body.OpenComponent<MudStack>(43);
                        body.AddAttribute(44, "Row", true);
                        body.AddAttribute(45, "Spacing", 0);
                        body.AddAttribute(46, "ChildContent", (RenderFragment)(labels =>
                        {
                            foreach (var noteClass in note.Classes)
                            {
                                // As in the picker rows, a region per tag isolates
                                // BuildClassLabel's sequence numbers.
                                labels.OpenRegion(47);
                                BuildClassLabel(labels, noteClass);
                                labels.CloseRegion();
                            }
                        }));
                        body.CloseComponent();
                    }
                }));
                row.CloseComponent();

                // The thumbnail and its badge appear only when the note carries thumbnail bytes;
                // the badge shows MediaCount over a 100 by 100 pixel image.
                if (note.Thumbnail != null)
                {
                    row.OpenComponent<MudBadge>(48);
                    row.AddAttribute(49, "Content", note.MediaCount);
                    row.AddAttribute(50, "Overlap", true);
                    row.AddAttribute(51, "Color", Color.Primary);
                    row.AddAttribute(52, "Bordered", true);
                    row.AddAttribute(53, "ChildContent", (RenderFragment)(badge =>
                    {
                        badge.OpenElement(54, "img");
                        badge.AddAttribute(55, "style", "width: 100px; height: 100px;");
                        // The thumbnail bytes are base64-encoded into an inline data URI, so the
                        // image needs no separate request.
                        badge.AddAttribute(56, "src", "data:image;base64, " + Convert.ToBase64String(note.Thumbnail));
                        badge.CloseElement();
                    }));
                    row.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Add stays disabled until NoteTextChanged finds non-blank text; Cancel closes the dialog
        /// only after CancelClicked's confirmation.
        /// </summary>
        private void BuildButtons(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudButton>(0);
            builder.AddAttribute(1, "Disabled", AddNoteDisabled);
            builder.AddAttribute(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddNoteClicked()));
            builder.AddAttribute(3, "Variant", Variant.Filled);
            builder.AddAttribute(4, "Color", Color.Primary);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudIcon>(6);
                content.AddAttribute(7, "Icon", Icons.Material.Filled.Add);
                content.CloseComponent();
                content.AddContent(8, Strings.AddNote);
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(9);
            builder.AddAttribute(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (Action)CancelClicked));
            builder.AddAttribute(11, "Variant", Variant.Filled);
            builder.AddAttribute(12, "Color", Color.Error);
            builder.AddAttribute(13, "ChildContent", (RenderFragment)(content => content.AddContent(14, Strings.Cancel)));
            builder.CloseComponent();
        }
    }
}
