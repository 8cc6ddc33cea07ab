/*
 * A dialog that asks the user to pick a delete reason and optionally add details, then closes with
 * a DeleteInfo result or a cancel. OnInitializedAsync loads the reason list from the API, and
 * BuildRenderTree draws a select of those reasons, a details text field and Submit and Cancel
 * buttons. Edits flow back through the ValueChanged callbacks into SelectedReason and Details. The
 * change callbacks of the select and the text field call SubmitStateChanged to recompute
 * SubmitDisabled. Submit reads the selection without checking it, so it relies on the button
 * staying disabled until a reason is chosen.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.DeleteReasons;
using ZENLARIX.Mobile.DataAccess;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Mobile.Pages
{
    public class DeleteReasonDialog : ComponentBase
    {
        [CascadingParameter] MudDialogInstance MudDialog { get; set; }

        public IEnumerable<DeleteReason> DeleteReasons { get; set; }

        public DeleteReason SelectedReason { get; set; }

        public string Details { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed per source position rather than per rendered item, which
            // lets the diff match frames across renders; the loop below reuses 16 to 19 for every
            // reason.
            builder.OpenComponent<MudBlazor.MudDialog>(0);
            builder.AddAttribute(1, "TitleContent", (RenderFragment)(title =>
            {
                title.OpenComponent<MudText>(2);
                title.AddComponentParameter(3, "Style", "text-align: center;");
                title.AddComponentParameter(4, "Typo", Typo.h6);
                title.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(6, BriteLor.Properties.Strings.DeleteReason)));
                title.CloseComponent();
            }));
            builder.AddAttribute(7, "DialogContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudSelect<DeleteReason>>(8);
                content.AddComponentParameter(9, "Variant", Variant.Outlined);
                content.AddComponentParameter(10, "Label", BriteLor.Properties.Strings.Reason);
                content.AddComponentParameter(11, "AnchorOrigin", Origin.BottomCenter);
                // Fires when the selection changes so the Submit button state is recomputed; the
                // chosen value itself is stored through ValueChanged below.
                content.AddComponentParameter(12, "SelectedValuesChanged",
                    EventCallback.Factory.Create<IEnumerable<DeleteReason>>(this, SubmitStateChanged));
                content.AddComponentParameter(13, "Value", SelectedReason);
                content.AddComponentParameter(14, "ValueChanged",
                    EventCallback.Factory.Create<DeleteReason>(this, value => SelectedReason = value));
                content.AddAttribute(15, "ChildContent", (RenderFragment)(items =>
                {
                    // Renders no items until OnInitializedAsync has finished loading the reasons.
                    if (DeleteReasons == null)
                        return;

                    foreach (var reason in DeleteReasons)
                    {
                        items.OpenComponent<MudSelectItem<DeleteReason>>(16);
                        items.AddComponentParameter(17, "Value", reason);
                        items.AddAttribute(18, "ChildContent", (RenderFragment)(item =>
                            item.AddContent(19, reason.Description)));
                        items.CloseComponent();
                    }
                }));
                content.CloseComponent();

                content.OpenComponent<MudTextField<string>>(20);
                content.AddComponentParameter(21, "Label", BriteLor.Properties.Strings.Details);
                content.AddComponentParameter(22, "Variant", Variant.Outlined);
                // Immediate makes the field report text on each keystroke, so TextChanged can
                // enable Submit as soon as details are typed.
                content.AddComponentParameter(23, "Immediate", true);
                content.AddComponentParameter(24, "TextChanged",
                    EventCallback.Factory.Create<string>(this, SubmitStateChanged));
                // The field displays whatever message MustHaveDetails yields beneath itself.
                content.AddComponentParameter(25, "Validation", new Func<string, IEnumerable<string>>(MustHaveDetails));
                content.AddComponentParameter(26, "Value", Details);
                content.AddComponentParameter(27, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => Details = value));
                content.CloseComponent();
            }));
            builder.AddAttribute(28, "DialogActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<MudButton>(29);
                actions.AddComponentParameter(30, "Variant", Variant.Filled);
                actions.AddComponentParameter(31, "Color", MudBlazor.Color.Primary);
                actions.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Submit));
                // SubmitDisabled starts true, so Submit stays disabled until the first change
                // callback runs.
                actions.AddComponentParameter(33, "Disabled", SubmitDisabled);
                actions.AddAttribute(34, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(35, BriteLor.Properties.Strings.Submit)));
                actions.CloseComponent();

                actions.OpenComponent<MudButton>(36);
                actions.AddComponentParameter(37, "Variant", Variant.Filled);
                actions.AddComponentParameter(38, "Color", MudBlazor.Color.Error);
                actions.AddComponentParameter(39, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
                actions.AddAttribute(40, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(41, BriteLor.Properties.Strings.Cancel)));
                actions.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // The list is assigned once, and Blazor renders again after this await completes,
            // which fills in the select.
            DeleteReasons = await ApiProvider.Get<IDeleteReasonModule>().Load();
        }

        /// <summary>
        /// Yields one message when the chosen reason requires details and the text is null, empty
        /// or whitespace. Yielding nothing marks the field valid, which is also the case when no
        /// reason is selected yet.
        /// </summary>
        private IEnumerable<string> MustHaveDetails(string details)
        {
            if (SelectedReason != null && SelectedReason.RequiresAdditionalDetails && string.IsNullOrWhiteSpace(details))
            {
                yield return BriteLor.Properties.Strings.DeleteReasonRequiresAdditionalDetailsExplanation;
            }
        }

        void Cancel() => MudDialog.Cancel();

        public bool SubmitDisabled { get; set; } = true;
        /// <summary>
        /// Example: with no reason, Submit is disabled. A reason with RequiresAdditionalDetails and
        /// Details "  " is also disabled, and the same reason with Details "cracked screen" is
        /// enabled. A reason without that flag is enabled even when Details is empty.
        /// </summary>
        public void SubmitStateChanged()
        {
            SubmitDisabled = SelectedReason == null || (SelectedReason.RequiresAdditionalDetails && string.IsNullOrWhiteSpace(Details));
        }

        void Submit()
        {
            // SelectedReason is read without a null check; the Disabled binding keeps this button
            // from being clicked while no reason is chosen.
            var deleteInfo = new DeleteInfo(SelectedReason.Description, Details);

            // The Ok result hands the DeleteInfo to the code awaiting the dialog, while Cancel
            // closes it with a cancelled result instead.
            MudDialog.Close(DialogResult.Ok(deleteInfo));
        }
    }

}
