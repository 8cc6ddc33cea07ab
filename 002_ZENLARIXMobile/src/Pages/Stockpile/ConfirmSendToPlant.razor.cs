/*
 * A MudBlazor dialog, built in code with a RenderTreeBuilder instead of markup, lets the user
 * choose a plant and, if wanted, a front and a rear trailer, then closes with those choices.
 * BuildRenderTree gives the dialog two fragments. The content fragment renders one plant select
 * and two trailer selects through a shared helper. The actions fragment renders Confirm and Cancel
 * buttons through another helper. Each select writes its choice back into a property of this
 * component through its ValueChanged callback, and Confirm reads those properties, closing only
 * once a plant is set.
 */
using ZENLARIX.Mobile.Services;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Trucking;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Color = MudBlazor.Color;

namespace ZENLARIX.Mobile.Pages.Stockpile
{
    public class ConfirmSendToPlant : ComponentBase
    {
        [CascadingParameter] MudDialogInstance MudDialog { get; set; }
        [Inject] public IDialogService DialogService { get; set; }

        [Parameter] public IEnumerable<Plant> Plants { get; set; }
        [Parameter] public IEnumerable<Trailer> Trailers { get; set; }
        /// <summary>
        /// Being a parameter, this lets the caller preselect a plant; the plant select's
        /// ValueChanged callback then overwrites it with the user's choice.
        /// </summary>
        [Parameter] public Plant SelectedPlant { get; set; }
        /// <summary>
        /// The two trailer choices are not parameters, so they start null and change only through
        /// the trailer selects' callbacks.
        /// </summary>
        public Trailer SelectedFTrailer { get; set; }
        public Trailer SelectedRTrailer { get; set; }

        /// <summary>
        /// The fragments are passed as delegates, so they run on each render of the dialog and read
        /// the current property values every time.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddAttribute(1, "DialogContent", (RenderFragment)RenderDialogContent);
            builder.AddAttribute(2, "DialogActions", (RenderFragment)RenderDialogActions);
            builder.CloseComponent();
        }

        private void RenderDialogContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudGrid>(0);
            // The numbers inside the lambda continue from the outer ones (2 to 10) rather than
            // restarting at 0. Sequence numbers must stay fixed literals per source position so the
            // renderer can diff correctly.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(2);
                grid.AddAttribute(3, "xs", 12);
                grid.AddAttribute(4, "ChildContent", (RenderFragment)RenderPlantSelect);
                grid.CloseComponent();

                grid.OpenComponent<MudItem>(5);
                grid.AddAttribute(6, "xs", 12);
                // The lambda fits RenderTrailerSelect's extra arguments into the RenderFragment
                // shape; the setter lambda is how the shared helper writes the right property, and
                // true asks for front trailers.
                grid.AddAttribute(7, "ChildContent", (RenderFragment)(item =>
                    RenderTrailerSelect(item, Strings.FrontTrailer, SelectedFTrailer, value => SelectedFTrailer = value, true)));
                grid.CloseComponent();

                grid.OpenComponent<MudItem>(8);
                grid.AddAttribute(9, "xs", 12);
                // Passing false lists trailers whose IsFrontTrailer is false, so each trailer in
                // Trailers appears in exactly one of the two selects.
                grid.AddAttribute(10, "ChildContent", (RenderFragment)(item =>
                    RenderTrailerSelect(item, Strings.RearTrailer, SelectedRTrailer, value => SelectedRTrailer = value, false)));
                grid.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderPlantSelect(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<Plant>>(0);
            builder.AddAttribute(1, "Label", Strings.Plant);
            builder.AddAttribute(2, "Variant", Variant.Filled);
            // Value plus ValueChanged makes a two-way binding; creating the callback with this as
            // receiver re-renders the component after a change so the select shows the new value.
            builder.AddAttribute(3, "Value", SelectedPlant);
            builder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create<Plant>(this, value => SelectedPlant = value));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(items =>
            {
                // Plants is sorted by Description on every render; the caller must supply it,
                // since OrderBy on a null sequence throws.
                foreach (var plant in Plants.OrderBy(f => f.Description))
                {
                    // Reusing the same sequence numbers in each loop pass is expected, because
                    // every item comes from the same source position.
                    items.OpenComponent<MudSelectItem<Plant>>(6);
                    items.AddAttribute(7, "Value", plant);
                    items.AddAttribute(8, "ChildContent", (RenderFragment)(text => text.AddContent(9, plant.Description)));
                    items.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        private void RenderTrailerSelect(RenderTreeBuilder builder, string label, Trailer selected, Action<Trailer> setSelected, bool frontTrailers)
        {
            builder.OpenComponent<MudSelect<Trailer>>(0);
            // Clearable lets the user set a trailer back to null, which is why Confirm requires
            // only the plant.
            builder.AddAttribute(1, "Clearable", true);
            builder.AddAttribute(2, "Label", label);
            builder.AddAttribute(3, "Variant", Variant.Filled);
            builder.AddAttribute(4, "Value", selected);
            builder.AddAttribute(5, "ValueChanged", EventCallback.Factory.Create<Trailer>(this, setSelected));
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(items =>
            {
                // For example, with frontTrailers true and trailers marked front, rear, front,
                // only the two front ones are listed, ordered by
                // MarkedNumberAndLicensePlateNumber.
                foreach (var trailer in Trailers.Where(f => f.IsFrontTrailer == frontTrailers).OrderBy(f => f.MarkedNumberAndLicensePlateNumber))
                {
                    items.OpenComponent<MudSelectItem<Trailer>>(7);
                    items.AddAttribute(8, "Value", trailer);
                    items.AddAttribute(9, "ChildContent", (RenderFragment)(text => text.AddContent(10, trailer.MarkedNumberAndLicensePlateNumber)));
                    items.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        private void RenderDialogActions(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudGrid>(0);
            builder.AddAttribute(1, "Class", "ma-0");
            builder.AddAttribute(2, "Spacing", 1);
            builder.AddAttribute(3, "Style", "width:100%");
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(5);
                grid.AddAttribute(6, "xs", 6);
                grid.AddAttribute(7, "ChildContent", (RenderFragment)(item =>
                    RenderActionButton(item, Color.Primary, Confirm, Strings.Confirm)));
                grid.CloseComponent();

                grid.OpenComponent<MudItem>(8);
                grid.AddAttribute(9, "xs", 6);
                grid.AddAttribute(10, "ChildContent", (RenderFragment)(item =>
                    RenderActionButton(item, Color.Error, Cancel, Strings.Cancel)));
                grid.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderActionButton(RenderTreeBuilder builder, Color color, Action onClick, string text)
        {
            builder.OpenComponent<MudButton>(0);
            builder.AddAttribute(1, "Class", "py-3");
            builder.AddAttribute(2, "Color", color);
            builder.AddAttribute(3, "Variant", Variant.Filled);
            // The Action ignores the mouse event arguments; using this as receiver re-renders the
            // component after the click.
            builder.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddAttribute(5, "FullWidth", true);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(content => content.AddContent(7, text)));
            builder.CloseComponent();
        }

        public void Confirm()
        {
            // Only the plant is required; a missing trailer is allowed through.
            if(null == SelectedPlant)
            {
                // The message box is shown and the method returns, so the dialog stays open for
                // the user to choose a plant.
                DialogService.ShowMessageBox(Strings.Error, Strings.ErrorMissingRequiredInput);
                return;
            }

            // The caller reads the three choices from the result's data; either trailer may be
            // null.
            MudDialog.Close(DialogResult.Ok(new ConfirmSendToPlantDialogResult { Plant = SelectedPlant, FTrailer = SelectedFTrailer, RTrailer = SelectedRTrailer }));
        }

        public void Cancel()
        {
            // Cancel closes the dialog with a canceled result that carries no selections.
            MudDialog.Cancel();
        }
    }
}
