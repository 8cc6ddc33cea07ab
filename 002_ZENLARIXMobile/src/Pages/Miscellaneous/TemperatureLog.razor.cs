/*
 * Shows device temperature readings in a striped grid of device name, most recent temperature and
 * its timestamp, under a right-aligned caption naming the last 24 hours. LoadData sets the page
 * title and fills Logs from the device module. BuildRenderTree emits nothing, caption included,
 * until Logs is set. Row selection is routed to TempLogClicked.
 */
using System.Linq.Expressions;
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components.DataGrid;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.Pages;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read;
using MudBlazor.Interfaces;
using BriteLor.Properties;

namespace ZENLARIX.Mobile.Pages.Miscellaneous;

[Microsoft.AspNetCore.Components.Route("/Miscellaneous/TemperatureLog")]
public class TemperatureLog : StandardComponent
{
    /// <summary>
    /// Null until LoadData finishes. An empty result still renders the caption and an empty grid.
    /// </summary>
    public IEnumerable<DeviceTemperatureLog>? Logs { get; set; }

    #region Layout

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Logs == null)
            return;

        builder.OpenElement(0, "div");
        // A grid container with justify-content: right pushes the single caption to the right
        // edge.
        builder.AddAttribute(1, "style", "display: grid; justify-content: right;");
        builder.OpenComponent<MudText>(2);
        builder.AddComponentParameter(3, "Typo", Typo.subtitle2);
        // Strings.Last24Hours is only a caption; LoadData calls LoadTemperatureLogs with no time
        // range of its own.
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(text => text.AddContent(5, Strings.Last24Hours)));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenComponent<MudDataGrid<DeviceTemperatureLog>>(7);
        builder.AddComponentParameter(8, "Items", Logs);
        builder.AddComponentParameter(9, "Hover", true);
        builder.AddComponentParameter(10, "SelectedItemChanged", EventCallback.Factory.Create<DeviceTemperatureLog>(this, TempLogClicked));
        builder.AddComponentParameter(11, "Striped", true);
        builder.AddComponentParameter(12, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<PropertyColumn<DeviceTemperatureLog, string>>(13);
            columns.AddComponentParameter(14, "Property", (Expression<Func<DeviceTemperatureLog, string>>)(f => f.DeviceName));
            columns.AddComponentParameter(15, "Title", Strings.PC);
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<DeviceTemperatureLog, double>>(17);
            // RecentTemp is a non-nullable double, so it uses a plain PropertyColumn. RecentDTS
            // goes through the project's DateTimeColumn, which takes a DateTimeOffset? expression.
            columns.AddComponentParameter(18, "Property", (Expression<Func<DeviceTemperatureLog, double>>)(f => f.RecentTemp));
            columns.AddComponentParameter(19, "Title", Strings.Temp);
            columns.CloseComponent();

            columns.OpenComponent<DateTimeColumn<DeviceTemperatureLog>>(21);
            columns.AddComponentParameter(22, "Property", (Expression<Func<DeviceTemperatureLog, DateTimeOffset?>>)(f => f.RecentDTS));
            columns.AddComponentParameter(23, "Title", Strings.AsOf);
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion

    #region Data Load

    protected override async Task LoadData()
    {
        SetPageTitle(Strings.TemperatureLogs);
        Logs = await ApiProvider.Get<IDeviceModule>().LoadTemperatureLogs();
    }

    async void TempLogClicked(DeviceTemperatureLog tempLog)
    {

    }

    #endregion

    public override bool CanRefresh { get { return true; } }

}
