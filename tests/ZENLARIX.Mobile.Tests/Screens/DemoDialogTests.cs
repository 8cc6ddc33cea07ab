/*
 * Drives the app's dialogs through rendered screens in demo mode. Each test renders Main at a
 * route through the base class, then opens a dialog, either by clicking as a user would or by
 * calling MudBlazor's dialog service directly. It then waits for text and buttons in the dialog,
 * or for the result the dialog closes with. The helpers look only at the last .mud-dialog in the
 * markup, which is the topmost one. Lookups run inside WaitForAssertion, so asynchronous renders
 * can finish first.
 */
using BriteLor.Properties;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Maui.Devices.Sensors;
using MudBlazor;
using Xunit;
using ZENLARIX.Api;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.Pages.Stockpile;
using ZENLARIX.Models.Read.Trucking;

namespace ZENLARIX.Mobile.Tests.Screens;

/// <summary>The dialogs in demo mode: opened as their screens open them, showing the demo data, refusing what they must.</summary>
public class DemoDialogTests : ScreenTest
{
    [Fact]
    public void Tapped_tank_shows_its_product()
    {
        var screen = Screen("/status/plantstatus");
        Shows(screen, "Run 12");
        // The first div.flex-shrink-0 on the plant status screen is the tile that is tapped to
        // open the tank dialog.
        screen.FindAll("div.flex-shrink-0")[0].Click();
        DialogShows(screen, "Tank: 1", "Demo Grower", "Demo Field", "NONPAREIL", "Demo Handler");
    }

    [Theory]
    [InlineData(3, false)]
    [InlineData(20, true)]
    public void Confirm_location_returns_the_gps_fix_and_asks_about_a_poor_one(double accuracy, bool asks)
    {
        // Gps is static and shared by every screen test, so the finally block puts the accuracy
        // back to 3 even when an assertion fails.
        Gps.Accuracy = accuracy;
        try
        {
            var screen = Screen("/");
            var dialog = Open<ConfirmLocation>(screen, new DialogOptions { FullScreen = true, NoHeader = true });
            // The dialog sends the fix's latitude as the first argument of
            // updateConfirmLocationLocation; waiting for that call shows it has read the GPS.
            screen.WaitForAssertion(() => Assert.Contains(JSInterop.Invocations["updateConfirmLocationLocation"], call => (double)call.Arguments[0] == Gps.Latitude));
            Click(screen, "Confirm");
            // At accuracy 20 confirming asks first, with the ConfirmLowGPSAccuracy format filled
            // with 6; at 3 the dialog closes with a Location whose longitude is the GPS value.
            if (asks)
                DialogShows(screen, string.Format(Strings.ConfirmLowGPSAccuracy, 6));
            else
                Assert.Equal(Gps.Longitude, Assert.IsType<Location>(Result(dialog).Data).Longitude);
        }
        finally
        {
            Gps.Accuracy = 3;
        }
    }

    [Fact]
    public void Confirm_send_to_plant_refuses_no_plant_and_returns_the_picked_one()
    {
        var screen = Screen("/");
        // The plants come from the demo plant module, loaded synchronously with Result; no
        // trailers are passed.
        var parameters = new DialogParameters<ConfirmSendToPlant>
        {
            { x => x.Plants, ApiProvider.Get<IPlantModule>().Load().Result },
            { x => x.Trailers, Array.Empty<Trailer>() }
        };
        var dialog = Open<ConfirmSendToPlant>(screen, options: null, parameters);
        Click(screen, Strings.Confirm);
        // Confirming with no plant picked shows the missing-input error, which must be dismissed
        // with OK before a plant can be picked.
        DialogShows(screen, Strings.ErrorMissingRequiredInput);
        Click(screen, "OK");
        // Picks Demo Plant in the first select; confirming then closes the dialog with a result
        // that holds that plant.
        Pick(screen, 0, "Demo Plant");
        Click(screen, Strings.Confirm);
        Assert.Equal("Demo Plant", Assert.IsType<ConfirmSendToPlantDialogResult>(Result(dialog).Data).Plant.Description);
    }

    [Theory]
    [InlineData("   ", false)]
    [InlineData("Demo: a new note", true)]
    public void Note_add_saves_a_typed_note_and_refuses_a_blank_one(string text, bool saves)
    {
        var screen = OpenNotes();
        screen.Find("textarea").Input(text);
        var add = screen.FindAll("button").First(b => b.TextContent.Contains(Strings.AddNote));
        // Whitespace alone keeps Add Note disabled, so the blank case ends after checking the
        // attribute.
        Assert.Equal(!saves, add.HasAttribute("disabled"));
        if (!saves)
            return;
        add.Click();
        // Saving clears the textarea, and a missing value attribute counts as empty.
        screen.WaitForAssertion(() => Assert.Empty(screen.Find("textarea").GetAttribute("value") ?? ""));
    }

    [Fact]
    public void Note_edit_shows_the_note_refuses_blank_text_and_saves()
    {
        var screen = OpenNotes();
        // Item 0 of the note menu is edit.
        NoteMenu(screen, 0);
        DialogShows(screen, "Edit Note 1", "Demo Class");
        var text = screen.FindAll(".mud-dialog textarea").Last();
        Assert.Equal("Demo: Test Test Test", text.GetAttribute("value"));
        text.Input("");
        // Clearing the text disables Save; the original text is then typed back before saving.
        screen.WaitForAssertion(() => Assert.True(DialogButton(screen, Strings.Save).HasAttribute("disabled")));
        screen.FindAll(".mud-dialog textarea").Last().Input("Demo: Test Test Test");
        Click(screen, Strings.Save);
        // The dialog's title leaves the markup once the dialog closes.
        screen.WaitForAssertion(() => Assert.DoesNotContain("Edit Note 1", screen.Markup));
    }

    [Fact]
    public void Note_delete_asks_first()
    {
        var screen = OpenNotes();
        // Item 2 of the menu is delete, which asks before acting; after Yes the question is gone
        // and the demo note text still shows on the screen.
        NoteMenu(screen, 2);
        DialogShows(screen, Strings.AreYouSureYouWantToDeleteThisNote);
        Click(screen, Strings.Yes);
        screen.WaitForAssertion(() => Assert.DoesNotContain(Strings.AreYouSureYouWantToDeleteThisNote, screen.Markup));
        Shows(screen, "Demo: Test Test Test");
    }

    [Theory]
    [InlineData("photo.png", "image/png", true)]
    [InlineData("photo.gif", "image/gif", false)]
    public void Media_upload_makes_a_thumbnail_of_a_photo_and_refuses_other_files(string name, string type, bool accepted)
    {
        var screen = OpenNotes();
        // The adornment button beside the note input opens the upload dialog.
        screen.Find(".mud-input-adornment button").Click();
        DialogShows(screen, Strings.UploadMedia);
        // Both cases upload the same PNG bytes, so only the declared name or content type decides
        // whether the file is refused.
        screen.FindComponent<Microsoft.AspNetCore.Components.Forms.InputFile>()
            .UploadFiles(InputFileContent.CreateFromBinary(Convert.FromBase64String(Png), name, contentType: type));
        if (!accepted)
        {
            DialogShows(screen, string.Format(Strings.FileNotAcceptedImageFormat, name));
            return;
        }
        // The thumbnail (System.Drawing) is a PNG whatever the photo was.
        screen.WaitForAssertion(() => Assert.StartsWith("data:image;base64, iVBORw0KGgo", screen.Find(".mud-dialog img").GetAttribute("src")));
        Click(screen, Strings.Save);
        // Saving closes the upload dialog.
        screen.WaitForAssertion(() => Assert.DoesNotContain(Strings.UploadMedia, screen.Markup));
    }

    // A 1x1 PNG photo.
    private const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==";

    private IRenderedComponent<Main> OpenNotes()
    {
        // Load 1's details show F1100243 once loaded; the Notes button is matched ignoring case,
        // and the screen is returned showing the first demo note by User 1.
        var screen = Screen("/Loads/LoadDetails/1");
        Shows(screen, "F1100243");
        screen.FindAll("button").First(b => b.TextContent.Contains(Strings.Notes, StringComparison.OrdinalIgnoreCase)).Click();
        Shows(screen, "Demo: Test Test Test", "User 1");
        return screen;
    }

    /// <summary>Opens the first note's menu and picks its n-th item (edit, attach, delete).</summary>
    private static void NoteMenu(IRenderedComponent<Main> screen, int item)
    {
        // The first card header's action button opens the first note's menu.
        screen.Find(".mud-card-header-actions button").Click();
        // The click is retried until the popover is open and lists at least item + 1 entries.
        screen.WaitForAssertion(() => screen.FindAll(".mud-popover-open .mud-list-item")[item].Click());
    }

    private IDialogReference Open<TDialog>(IRenderedComponent<Main> screen, DialogOptions options, DialogParameters parameters = null) where TDialog : IComponent =>
        screen.InvokeAsync(() => Services.GetRequiredService<IDialogService>().ShowAsync<TDialog>("", parameters ?? new DialogParameters(), options ?? new DialogOptions())).Result;

    /// <summary>
    /// Waits up to ten seconds for the dialog to close, then returns its result or throws
    /// TimeoutException.
    /// </summary>
    private static DialogResult Result(IDialogReference dialog) =>
        dialog.Result.Wait(TimeSpan.FromSeconds(10)) ? dialog.Result.Result : throw new TimeoutException("The dialog did not close");

    /// <summary>
    /// Finds a button by its exact trimmed text in the topmost dialog; First throws when none
    /// matches yet.
    /// </summary>
    private static AngleSharp.Dom.IElement DialogButton(IRenderedComponent<Main> screen, string text) =>
        screen.FindAll(".mud-dialog").Last().QuerySelectorAll("button").First(b => b.TextContent.Trim() == text);

    private static void Click(IRenderedComponent<Main> screen, string text)
    {
        // Waits until the button is enabled, then looks it up again for the click, since a later
        // render may replace the element it waited on.
        screen.WaitForAssertion(() => Assert.False(DialogButton(screen, text).HasAttribute("disabled")));
        DialogButton(screen, text).Click();
    }

    /// <summary>Waits until the top dialog's text holds each text.</summary>
    private static void DialogShows(IRenderedComponent<Main> screen, params string[] texts) =>
        screen.WaitForAssertion(() => Assert.All(texts, text => Assert.Contains(text, screen.FindAll(".mud-dialog").Last().TextContent)), TimeSpan.FromSeconds(10));
}
