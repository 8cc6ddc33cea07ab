/*
 * Base for pages inside the cascading main layout. On first initialization it clears the title,
 * tells the layout whether refresh and back navigation apply, and runs LoadData, navigating back
 * on failure when CloseOnInitializationError holds. Refreshable pages rerun LoadData on each
 * refresh event, and Dispose unsubscribes. ExecuteWithErrorHandlingAsync sets the layout's loading
 * flag around any action, shows API error messages as they are, and logs other exceptions before
 * showing a generic message.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.Services;
using ZENLARIX.Mobile.Shared;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace ZENLARIX.Mobile.Components;

public abstract class StandardComponent : LayoutComponentBase, IDisposable
{
    private bool initialized;

    [CascadingParameter]
    private MainLayout Layout { get; set; }

    [Inject]
    private NotifyRefreshService refreshService { get; set; }

    [Inject]
    protected NavigationService NavigationService { get; set; }

    [Inject]
    protected IDialogService DialogService { get; set; }

    public virtual bool CanRefresh => false;

    public virtual bool CanNavigateBack => true;

    protected virtual bool CloseOnInitializationError => true;

    protected bool IsLoading
    {
        get => Layout.IsLoading;
        set => Layout.IsLoading = value;
    }

    protected void SetPageTitle(string title)
    {
        Layout.PageTitle = title;
    }

    protected virtual Task LoadData() => Task.CompletedTask;

    /// <returns>True on success, else false after the error was handled</returns>
    private async Task<bool> LoadDataWithErrorHandling() => await ExecuteWithErrorHandlingAsync(LoadData);

    protected sealed override async Task OnInitializedAsync()
    {
        // Ensures setup and the refresh subscription happen at most once per instance.
        if (initialized) return;
        initialized = true;
        SetPageTitle(string.Empty);
        if (CanRefresh)
            refreshService.Refresh += RefreshService_Refresh;
        Layout.SetCanRefresh(CanRefresh);
        Layout.SetCanNavigateBack(CanNavigateBack);
        if (!await LoadDataWithErrorHandling() && CloseOnInitializationError)
            NavigationService.NavigateBack();
    }

    /// <summary>
    /// Event handlers return void, so this is async void; exceptions from LoadData are caught
    /// inside the wrapper.
    /// </summary>
    private async void RefreshService_Refresh(object sender, EventArgs e)
    {
        await LoadDataWithErrorHandling();
    }

    /// <returns>True on success, else exception was thrown / handled</returns>
    protected async Task<bool> ExecuteWithErrorHandlingAsync(Func<Task> action)
    {
        IsLoading = true;
        // Re-renders so the loading state shows before the action is awaited.
        StateHasChanged();
        try
        {
            await action();
            return true;
        }
        catch (ApiResponseException ex)
        {
            await ShowErrorMessage(ex.Message);
            return false;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            // Not awaited: logging runs in the background and any failure while logging is
            // swallowed.
            LogErrorAsync(ex);
            await ShowErrorMessage();
            return false;
        }
        finally
        {
            IsLoading = false;
            StateHasChanged();
        }
    }

    private async void LogErrorAsync(Exception ex)
    {
        try
        {
            await ApiProvider.Get<ILoggingModule>().LogError(new()
            {
                Details = ex.ToString(),
                IsUnhandled = false
            });
        }
        catch (Exception) { }
    }

    protected async Task ShowErrorMessage(string message = null, string title = null)
    {
        // Yields once so the dialog call runs after the caller's current synchronous work returns.
        await Task.Yield();
        await DialogService.ShowMessageBox(title ?? Strings.Error, message ?? Strings.ErrorOccurred, "OK");
    }

    public void Dispose()
    {
        // Mirrors the conditional subscription, so CanRefresh must give the same value for the
        // whole life of the component, or the handler stays attached.
        if (CanRefresh)
            refreshService.Refresh -= RefreshService_Refresh;
        CleanUp();
    }

    protected virtual void CleanUp()
    {
    }
}
