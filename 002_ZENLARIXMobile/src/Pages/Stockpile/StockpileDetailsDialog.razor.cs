/*
 * A dialog that shows one StockpileAssignment passed as a parameter; going back closes it.
 */
using ZENLARIX.Models.Read.Areas;
using ZENLARIX.Utilities;

using BriteLor.Properties;

using Microsoft.AspNetCore.Components;

using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Stockpile;

public partial class StockpileDetailsDialog : ComponentBase
{
    /// <summary>
    /// MudBlazor cascades this when the dialog service shows the component; it is null if the
    /// component is rendered directly.
    /// </summary>
    [CascadingParameter] MudDialogInstance MudDialog { get; set; }

    [Parameter]
    public StockpileAssignment StockpileAssignmentInfo { get; set; }

    [Inject] IDialogService DialogService { get; set; }

    private void GoBackClicked()
    {
        MudDialog.Close();
    }
}
