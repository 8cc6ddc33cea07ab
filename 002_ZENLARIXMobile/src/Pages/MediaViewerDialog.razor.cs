/*
 * A dialog that shows one stored image fetched by MediaID. OnInitializedAsync downloads the bytes,
 * keeps them in Image and their base64 form in ImageBase64String. The render tree shows an img
 * built from that string, or "No Image" text while Image is null. A load failure is shown in a
 * message box and the dialog then closes with a cancel result.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.DeleteReasons;
using ZENLARIX.Mobile.DataAccess;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using System;
using System.Threading.Tasks;

namespace ZENLARIX.Mobile.Pages
{
    public class MediaViewerDialog : ComponentBase
    {
        [CascadingParameter] MudDialogInstance MudDialog { get; set; }

        [Parameter] public Guid? MediaID { get; set; } = default;

        [Inject] IDialogService DialogService { get; set; }
        byte[] Image;
        public string ImageBase64String { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudBlazor.MudDialog>(0);
            builder.AddAttribute(1, "DialogContent", (RenderFragment)(content =>
            {
                content.OpenElement(2, "div");
                content.AddAttribute(3, "style", "display: grid; justify-content: center;");
                // Image is null before loading finishes, when MediaID is null, and after a failed
                // load.
                if (Image != null)
                {
                    content.OpenElement(4, "img");
                    // Builds a data URI from the base64 text, with the MIME subtype left out.
                    content.AddAttribute(5, "src", "data:image;base64, " + ImageBase64String);
                    content.CloseElement();
                }
                else
                {
                    content.OpenComponent<MudText>(6);
                    content.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(8, "No Image")));
                    content.CloseComponent();
                }
                content.CloseElement();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            try
            {
                if (MediaID != null)
                {
                    // This is skipped when MediaID is null, which leaves the "No Image" view.
                    Image = await ApiProvider.Get<IMediaModule>().LoadMediaByID(MediaID.Value);
                    ImageBase64String = Convert.ToBase64String(Image);
                }
            }
            catch (ApiResponseException Aex)
            {
                // ApiResponseException and other exceptions get the same handling: a message box,
                // then the dialog closes as cancelled.
                await DialogService.ShowMessageBox(BriteLor.Properties.Strings.Error, Aex.Message, "OK");
                MudDialog.Close(DialogResult.Cancel());
                return;
            }
            catch (Exception ex)
            {
                await DialogService.ShowMessageBox(BriteLor.Properties.Strings.Error, ex.Message, "OK");
                MudDialog.Close(DialogResult.Cancel());
                return;
            }
            finally
            {
                // Runs after success and also after the returns in the catch blocks, forcing a new
                // render with the loaded image.
                StateHasChanged();
            }
        }
    }
}
