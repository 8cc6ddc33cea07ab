/*
 * Lets the user assemble a list of images for a note, then saves them as a media group and links
 * that group to the note. On initialization it loads any images already stored under the note's
 * MediaGroupID. Camera photos and picked PNG or JPEG files are appended to the shared Images list,
 * which the grid renders through small PNG thumbnails. Picked files are first scaled to fit 1920
 * by 1920 and re-encoded as JPEG. Loading and saving both run through
 * ExecuteWithErrorHandlingAsync, which shows the overlay while busy and closes the dialog as
 * cancelled on any exception.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.NativeXaml;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Write.Notes;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System.Linq.Expressions;
using System.Drawing;
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Graphics = System.Drawing.Graphics;
using Color = MudBlazor.Color;
using Image = System.Drawing.Image;
using ZENLARIX.Models.Write;
using ZXing;

namespace ZENLARIX.Mobile.Pages
{
    public class MediaUploadOptionDialog : ComponentBase
    {
        /// <summary>
        /// Supplied by the dialog host; every path that ends the dialog, including failures, closes
        /// it through this instance.
        /// </summary>
        [CascadingParameter] private MudDialogInstance MudDialog { get; set; } = null!;
        [Inject] private IDialogService DialogService { get; set; } = null!;

        /// <summary>
        /// Read by LoadData to find existing media and by SaveClicked to pick between the new-note
        /// path (ID 0) and the existing-note path.
        /// </summary>
        [Parameter]
        public ZENLARIX.Models.Read.Notes.Note Note { get; set; }
        /// <summary>
        /// Holds both loaded and newly added media in display order; SaveClicked sends the whole
        /// list, so removals and additions take effect only on Save.
        /// </summary>
        public List<Media> Images { get; set; } = new();


        /// <summary>
        /// Fixed thumbnail size passed to GetThumbnailImage, which does not keep the aspect ratio.
        /// </summary>
        int thumbnailWidth = 120;
        int thumbnailHeight = 120;

        /// <summary>
        /// Drives the overlay's inline style; only ExecuteWithErrorHandlingAsync sets it.
        /// </summary>
        public bool IsLoading { get; set; } = false;

        /// <summary>
        /// The tree is built by hand, so the sequence numbers are fixed literals that Blazor uses
        /// to match frames between renders. Inside the foreach, every item reuses 25 to 35, which
        /// is the expected pattern for loops.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudText>(0);
            builder.AddComponentParameter(1, "Typo", Typo.h6);
            builder.AddComponentParameter(2, "Align", Align.Center);
            builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(title =>
            {
                title.AddContent(4, Strings.UploadMedia);
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudDialog>(5);
            builder.AddComponentParameter(6, "DialogContent", (RenderFragment)(content =>
            {
                content.OpenElement(7, "div");
                content.AddAttribute(8, "class", "loading-overlay");
                // An empty style lets the overlay show, and "display:none" hides it, so a
                // re-render is needed after every change of IsLoading.
                content.AddAttribute(9, "style", IsLoading ? "" : "display:none");
                content.OpenElement(10, "div");
                content.AddAttribute(11, "class", "loading-spinner-container");
                content.OpenElement(12, "div");
                content.AddAttribute(13, "class", "loading-spinner");
                content.CloseElement();
                content.OpenElement(14, "span");
                content.AddAttribute(15, "style", "color:#fff");
                content.AddContent(16, Strings.LoadingEllipsis);
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();

                content.OpenComponent<MudStack>(17);
                content.AddComponentParameter(18, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudPaper>(19);
                    // The paper stays in the tree even when the list is empty; only its class
                    // changes with the count.
                    stack.AddComponentParameter(20, "Class", Images.Count() > 0 ? "visible" : "invisible");
                    stack.AddComponentParameter(21, "Style", "display:grid; justify-content: center; max-height: 50vh; overflow-y: scroll;");
                    stack.AddComponentParameter(22, "ChildContent", (RenderFragment)(paper =>
                    {
                        paper.OpenComponent<MudList<string>>(23);
                        paper.AddComponentParameter(24, "ChildContent", (RenderFragment)(list =>
                        {
                            // One list item per Media, in list order; after a delete the next
                            // render simply omits the removed entry.
                            foreach (var image in Images)
                            {
                                list.OpenComponent<MudListItem<string>>(25);
                                list.AddComponentParameter(26, "ChildContent", (RenderFragment)(item =>
                                {
                                    item.OpenComponent<MudBadge>(27);
                                    item.AddComponentParameter(28, "Color", Color.Error);
                                    item.AddComponentParameter(29, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 6.41L17.59 5 12 10.59 6.41 5 5 6.41 10.59 12 5 17.59 6.41 19 12 13.41 17.59 19 19 17.59 13.41 12z\"/>");
                                    item.AddComponentParameter(30, "Origin", Origin.TopRight);
                                    item.AddComponentParameter(31, "Overlap", true);
                                    // The lambda captures the per-iteration foreach variable, so
                                    // each badge removes its own entry. Because the callback has
                                    // this component as its receiver, Blazor re-renders after
                                    // DeleteImageClicked returns.
                                    item.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteImageClicked(image)));
                                    item.AddComponentParameter(33, "ChildContent", (RenderFragment)(badge =>
                                    {
                                        badge.OpenElement(34, "img");
                                        // The PNG thumbnail is inlined as a base64 data URI, so
                                        // each img carries only the small thumbnail and never the
                                        // full image bytes.
                                        badge.AddAttribute(35, "src", "data:image;base64, " + Convert.ToBase64String(image.Thumb));
                                        badge.CloseElement();
                                    }));
                                    item.CloseComponent();
                                }));
                                list.CloseComponent();
                            }
                        }));
                        paper.CloseComponent();
                    }));
                    stack.CloseComponent();

                    stack.OpenComponent<MudStack>(36);
                    stack.AddComponentParameter(37, "Row", true);
                    stack.AddComponentParameter(38, "ChildContent", (RenderFragment)(row =>
                    {
                        row.OpenComponent<MudButton>(39);
                        row.AddComponentParameter(40, "Variant", Variant.Filled);
                        row.AddComponentParameter(41, "Color", Color.Primary);
                        // TakePhotoClicked returns void, so this binds the Action overload, and
                        // the callback does not wait for the camera page.
                        row.AddComponentParameter(42, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, TakePhotoClicked));
                        row.AddComponentParameter(43, "ChildContent", (RenderFragment)(button =>
                        {
                            button.OpenComponent<MudIcon>(44);
                            button.AddComponentParameter(45, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><circle cx=\"12\" cy=\"12\" r=\"3.2\"/><path d=\"M9 2L7.17 4H4c-1.1 0-2 .9-2 2v12c0 1.1.9 2 2 2h16c1.1 0 2-.9 2-2V6c0-1.1-.9-2-2-2h-3.17L15 2H9zm3 15c-2.76 0-5-2.24-5-5s2.24-5 5-5 5 2.24 5 5-2.24 5-5 5z\"/>");
                            button.CloseComponent();
                            button.AddContent(46, " ");
                            button.AddContent(47, Strings.TakePhoto);
                        }));
                        row.CloseComponent();

                        row.OpenComponent<MudFileUpload<IReadOnlyList<IBrowserFile>>>(48);
                        row.AddAttribute(49, "class", "mt-0");
                        // This only filters the browser's picker; UploadFilesClicked checks the
                        // content type again for each file.
                        row.AddComponentParameter(50, "Accept", ".png, .jpg");
                        // Receives the whole selection at once; the handler loops over it.
                        row.AddComponentParameter(51, "FilesChanged", EventCallback.Factory.Create<IReadOnlyList<IBrowserFile>>(this, UploadFilesClicked));
                        row.AddComponentParameter(52, "ActivatorContent", (RenderFragment)(upload =>
                        {
                            upload.OpenComponent<MudButton>(53);
                            // Renders the button as a label, the activator form MudFileUpload uses
                            // to open the file picker.
                            upload.AddComponentParameter(54, "HtmlTag", "label");
                            upload.AddComponentParameter(55, "Variant", Variant.Filled);
                            upload.AddComponentParameter(56, "Color", Color.Primary);
                            upload.AddComponentParameter(58, "ChildContent", (RenderFragment)(button =>
                            {
                                button.OpenComponent<MudIcon>(59);
                                button.AddComponentParameter(60, "Icon", "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M5,20h14v-2H5V20z M5,10h4v6h6v-6h4l-7-7L5,10z\"/></g>");
                                button.CloseComponent();
                                button.AddContent(61, " ");
                                button.AddContent(62, Strings.UploadFile);
                            }));
                            upload.CloseComponent();
                        }));
                        row.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.AddComponentParameter(63, "DialogActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<MudButton>(64);
                // SaveClicked returns a Task, so the callback awaits it and re-renders afterwards.
                actions.AddComponentParameter(65, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveClicked));
                actions.AddComponentParameter(66, "Variant", Variant.Filled);
                actions.AddComponentParameter(67, "Color", Color.Primary);
                actions.AddComponentParameter(68, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddContent(69, Strings.Save);
                }));
                actions.CloseComponent();

                actions.OpenComponent<MudButton>(70);
                actions.AddComponentParameter(71, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelClicked));
                actions.AddComponentParameter(72, "Variant", Variant.Filled);
                actions.AddComponentParameter(73, "Color", Color.Error);
                actions.AddComponentParameter(74, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddContent(75, Strings.Cancel);
                }));
                actions.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// The loading overlay covers the first load, and a failure here closes the dialog straight
        /// away.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await LoadData();
        }

        private async Task LoadData()
        { 
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                // When Note is null or has no group, Images keeps its initial empty list.
                if(Note!=null)
                {
                    if (Note.MediaGroupID != null)
                    {
                        var medias = await ApiProvider.Get<IMediaModule>().LoadMediaByGroupID(Note.MediaGroupID.Value);
                        // Replaces the list wholesale rather than merging into it.
                        Images = medias.ToList();
                    }
                }
            });
        }

        /// <summary>
        /// Because this is async void, the event callback completes at the first await and its
        /// automatic re-render comes too early. That is why StateHasChanged is called once every
        /// file is processed.
        /// </summary>
        private async void UploadFilesClicked(IReadOnlyList<IBrowserFile> selectedImages)
        {
            foreach (IBrowserFile image in selectedImages)
            {
                // For example, a GIF gets an error message and is skipped, while the other
                // selected files are still processed.
                if (!image.ContentType.Equals("image/png", StringComparison.OrdinalIgnoreCase)
                    && !image.ContentType.Equals("image/jpeg", StringComparison.OrdinalIgnoreCase))
                {
                    await DialogService.ShowMessageBox(Strings.Error, string.Format(Strings.FileNotAcceptedImageFormat, image.Name));
                    continue;
                }

                // A file over the read cap, or one that System.Drawing cannot decode, shows its
                // message; the loop then moves on to the next file.
                try
                {
                    var newData = await ConvertIBrowserFileToByteArray(image);

                    // Data holds the resized JPEG, and the thumbnail is built from that JPEG
                    // rather than from the original upload.
                    Images.Add(new Media()
                    {
                        Data = newData,
                        Thumb = GetThumbnail(newData)
                    });
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    await DialogService.ShowMessageBox(Strings.Error, ex.Message);
                }
            }
            this.StateHasChanged();
        }


        private async void TakePhotoClicked()
        {
            // ImageCaptureDialog hands back the captured bytes, or null when there are none.
            // Photos are stored as received: only a thumbnail is made, with no resize or
            // re-encode.
            var cameraPage = new ImageCaptureDialog((result) =>
            {
                if (result != null)
                {
                    Images.Add(new Media()
                    {
                        Data = result,
                        Thumb = GetThumbnail(result)
                    });
                    // The callback is not a Blazor event callback, so the re-render has to be
                    // requested here.
                    this.StateHasChanged();
                }
            });

            // The camera page is shown modally over the app's MainPage; the result arrives later
            // through the callback, not from this await.
            await Application.Current.MainPage.Navigation.PushModalAsync(cameraPage);

        }
        /// <summary>
        /// Chooses among four cases by whether images exist and whether the note is new (ID 0).
        /// Only the path for a new note with images closes with Ok; the other three close with
        /// Cancel.
        /// </summary>
        private async Task SaveClicked()
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                if (this.Images.Count() == 0)
                {
                    // A new note with no images saves nothing.
                    if(this.Note.ID == 0)
                    {
                        this.MudDialog.Close(DialogResult.Cancel());
                    }
                    else
                    {
                        // For an existing note, the group is detached by loading the writeable
                        // model, clearing MediaGroupID and saving; no media records are deleted
                        // here.
                        var noteModel = await ApiProvider.Get<INoteModule>().LoadWriteable(this.Note.ID);
                        noteModel.MediaGroupID = null;
                        await ApiProvider.Get<INoteModule>().Save(noteModel);
                        this.MudDialog.Close(DialogResult.Cancel());
                    }
                }
                else
                {
                    if (this.Note.ID == 0)
                    {
                        // The full list goes to SaveMedia, including entries that were loaded
                        // rather than added.
                        var mediaID = await ApiProvider.Get<IMediaModule>().SaveMedia(Images, true);
                        // A new note has no ID to save against, so the group ID is written onto
                        // the in-memory Note and also returned in the Ok result, falling back to
                        // Guid.Empty when null.
                        this.Note.MediaGroupID = mediaID ?? Guid.Empty;
                        this.MudDialog.Close(DialogResult.Ok(mediaID ?? Guid.Empty));
                    }
                    else
                    {
                        // The media is saved before the note is loaded, so the new group ID is
                        // ready to assign.
                        var mediaID = await ApiProvider.Get<IMediaModule>().SaveMedia(Images, true);
                        var noteModel = await ApiProvider.Get<INoteModule>().LoadWriteable(this.Note.ID);
                        noteModel.MediaGroupID = mediaID ?? Guid.Empty;
                        await ApiProvider.Get<INoteModule>().Save(noteModel);
                        this.MudDialog.Close(DialogResult.Cancel());
                    }
                }

            });
        }
        private void DeleteImageClicked(Media image)
        {
            // Changes only the in-memory list; the Save paths persist the change.
            Images.Remove(image);
        }

        private void CancelClicked()
        {
            // Cancels without saving, so images added or removed in this session are not
            // persisted.
            MudDialog.Cancel();
        }
        /// <summary>
        /// Fits the image into maxWidth by maxHeight while keeping its proportions; the scale can
        /// be above 1, so small images are enlarged.
        /// </summary>
        private Image ResizeImage(Image image, int maxWidth, int maxHeight)
        {
            // Calculate the aspect ratio of the original image
            double ratio = Math.Min((double)maxWidth / image.Width, (double)maxHeight / image.Height);
            // For example, 3000x2000 into 1920x1920 gives a ratio of min(0.64, 0.96) = 0.64, so
            // the result is 1920x1280. The casts truncate any fraction.
            int width = (int)(image.Width * ratio);
            int height = (int)(image.Height * ratio);

            // Prepare the output image with the specified width and height
            var resizedImage = new Bitmap(width, height);
            // Keeps the source's DPI metadata on the new bitmap.
            resizedImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            // Draw the image on the new canvas with high-quality settings
            using (var graphics = Graphics.FromImage(resizedImage))
            {
                // SourceCopy overwrites destination pixels instead of blending them with the blank
                // bitmap.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Mirrored tiling means the bicubic filter samples reflected pixels past the
                    // edges, not empty ones, so the borders do not fade.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            // The caller receives a new Bitmap and owns it.
            return resizedImage;
        }
        /// <summary>
        /// The thumbnail is always 120x120 and is stretched to that size; a 1920x1280 image is
        /// squeezed horizontally. The result is encoded as PNG.
        /// </summary>
        private byte[]? GetThumbnail(byte[] image)
        {
            using (MemoryStream ms = new MemoryStream(image))
            {
                using (var img = Image.FromStream(ms))
                {
                    // The null callback and zero pointer are the placeholder arguments this
                    // System.Drawing API requires.
                    using (Image thumbnail = img.GetThumbnailImage(thumbnailWidth, thumbnailHeight, null, nint.Zero))
                    {
                        using (MemoryStream ms2 = new MemoryStream())
                        {
                            thumbnail.Save(ms2, System.Drawing.Imaging.ImageFormat.Png);
                            return ms2.ToArray();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Does an exact, case-sensitive match on MimeType among the installed encoders and returns
        /// null when none matches.
        /// </summary>
        private static ImageCodecInfo? GetEncoderInfo(string mimeType)
        {
            // Get image codecs for all image formats
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // Find a match
            for (int i = 0; i < codecs.Length; i++)
            {
                if (codecs[i].MimeType == mimeType)
                    return codecs[i];
            }
            return null;
        }
        private async Task<byte[]> ConvertIBrowserFileToByteArray(IBrowserFile file)
        {
            // The read is capped at 10,000,000 bytes; a larger file makes the stream throw, and the
            // upload handler reports it and skips that file.
            using var readStream = file.OpenReadStream(10000000);

            // The MemoryStream below wraps this fixed array and cannot grow, so the array must be
            // sized to the full stream length up front.
            var length = readStream.Length;
            // Create a new MemoryStream to copy the stream's content to
            byte[] fileContents = new byte[length];
            using var fullms = new MemoryStream(fileContents);

            // Copy the file stream to the MemoryStream
            await readStream.CopyToAsync(fullms);
            fullms.Position = 0;

            // The copy leaves the stream position at the end, so it is rewound before
            // Image.FromStream reads it; it must stay open for as long as the image is in use, which the
            // using declaration guarantees until the method returns.
            using var image = System.Drawing.Image.FromStream(fullms);

            // Scales in proportion to fit a 1920 by 1920 box, e.g. 4000x3000 becomes
            // 1920x1440. A smaller image is scaled up to touch the box, since the ratio is not
            // capped at 1.
            var newImage = ResizeImage(image, 1920, 1920);


            using (var outputStream = new MemoryStream())
            {
                // This is the GDI+ quality setting for the JPEG encoder.
                var encoder = System.Drawing.Imaging.Encoder.Quality;
                // Create an EncoderParameters object with your desired quality level
                var encoderParams = new System.Drawing.Imaging.EncoderParameters(1);
                // Quality 75 on a 0 to 100 scale; the value is written as a long to match the
                // EncoderParameter overload for quality.
                encoderParams.Param[0] = new System.Drawing.Imaging.EncoderParameter(encoder, 75L);

                // Save the resized image to the output stream with the specified quality
                newImage.Save(outputStream, GetEncoderInfo("image/jpeg"), encoderParams);


                // Output is always JPEG, even for PNG input, so any transparency is flattened.
                return outputStream.ToArray();
            }
        }

        // Function to handle actions with error handling
        private async Task ExecuteWithErrorHandlingAsync(Func<Task> action)
        {
            // StateHasChanged is called before the action is awaited, so the overlay is visible
            // while the action runs.
            IsLoading = true;
            this.StateHasChanged();
            try
            {
                await action.Invoke(); // Execute the provided action
            }
            catch (ZENLARIX.Mobile.DataAccess.ApiResponseException apiException)
            {
                // Handle the Exception
                await this.DialogService.ShowMessageBox(Strings.Error, apiException.Message);
                // API errors get only a message box; other exceptions are also written to the
                // console. Both close the dialog as cancelled, so a failed load or save ends the
                // dialog.
                this.MudDialog.Close(DialogResult.Cancel());
            }
            catch (Exception ex)
            {
                // Handle the Exception
                Console.WriteLine(ex);
                await this.DialogService.ShowMessageBox(Strings.Error, ex.Message);
                this.MudDialog.Close(DialogResult.Cancel());
            }
            finally
            {
                // The finally block clears the overlay on success and failure alike.
                IsLoading = false;
                this.StateHasChanged();
            }
        }
    }
}
