/*
 * Lays out every page: theme, dialog, snackbar and popover providers, a loading overlay, and an
 * app bar with back and refresh buttons above the routed page body. The layout cascades itself to
 * descendants, so pages can set IsLoading and PageTitle and call SetCanRefresh and
 * SetCanNavigateBack; each of these triggers a re-render. Refresh clicks go to the refresh service
 * with the layout as sender, while the back button and a left-to-right swipe call NavigateBack.
 * After the first render it re-renders on each completed navigation and follows the system
 * dark-mode preference.
 */
using BriteLor;
using BriteLor.Properties;
using MudBlazor;
using SwipeDirection = MudBlazor.SwipeDirection;
using Colors = MudBlazor.Colors;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ZENLARIX.Mobile.Services;
using ZENLARIX.Mobile;
using Microsoft.AspNetCore.Components.Web;

namespace ZENLARIX.Mobile.Shared;

public class MainLayout : LayoutComponentBase
{
    private bool _isLoading = false;

    private string _pageTitle = string.Empty;

    /// <summary>
    /// When false, the refresh button gets the d-none class and stays hidden.
    /// </summary>
    private bool canRefresh;

    /// <summary>
    /// When false, the back button gets the d-none class and stays hidden.
    /// </summary>
    private bool canNavigateBack;

    private bool _isDarkMode;

    /// <summary>
    /// Filled by the reference capture during rendering, so it can only be used after the first
    /// render.
    /// </summary>
    private MudThemeProvider _mudThemeProvider;

    /// <summary>
    /// The light and dark palettes are added in the constructor; this instance is passed to the
    /// theme provider on every render.
    /// </summary>
    MudTheme CustomTheme = new MudTheme()
    {
        LayoutProperties = new LayoutProperties
        {
            AppbarHeight = "56px"
        }
    };

    #region Dependency Injection
    [Inject]
    NavigationService NavService { get; set; }
    [Inject]
    NotifyRefreshService refreshService {get; set;}
    #endregion

    /// <summary>
    /// Every set re-renders, even when the value doesn't change, so the overlay shows or hides
    /// right away.
    /// </summary>
    public bool IsLoading {
        get => _isLoading;
        set {
            _isLoading = value;
            StateHasChanged();
        }
    }

    public string PageTitle { 
        get => _pageTitle;
        set {
            _pageTitle = value;
            StateHasChanged();
        }
     }

    public void SetCanRefresh(bool value)
    {
        canRefresh = value;
        StateHasChanged();
    }

    public void SetCanNavigateBack(bool value)
    {
        canNavigateBack = value;
        StateHasChanged();
    }

    public MainLayout()
    {
        CustomTheme.PaletteLight = new PaletteLight
        {
            Primary = "#64994B", // Primary green
            PrimaryContrastText = Colors.Shades.White,
            Secondary = "#9D795D", // Primary brown
            SecondaryContrastText = Colors.Shades.White,
            Info = "#4682B4", // Steel blue for info
            InfoContrastText = Colors.Shades.White,
            Background = Colors.Shades.White,
            AppbarBackground = "#64994B"
        };

        CustomTheme.PaletteDark = new PaletteDark
        {
            Primary = "#64994B", // Primary green
            PrimaryContrastText = "#f0f0f0",
            Secondary = "#333333", // Dark gray as secondary color
            SecondaryContrastText = "#E0E0E0", // Light gray for text on secondary
            Info = "#2E5676", // Steel blue for info
            InfoContrastText = "#f0f0f0",
            Background = "001700",
            AppbarBackground = "#517B3D"
        };
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudThemeProvider>(0);
        builder.AddComponentParameter(1, "Theme", CustomTheme);
        builder.AddComponentParameter(2, "IsDarkMode", _isDarkMode);
        // An EventCallback bound to this re-renders the layout after it runs, so only the field
        // needs setting here.
        builder.AddComponentParameter(3, "IsDarkModeChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { _isDarkMode = value; }));
        builder.AddComponentReferenceCapture(4, provider => _mudThemeProvider = (MudThemeProvider)provider);
        builder.CloseComponent();

        builder.OpenComponent<MudDialogProvider>(5);
        // With BackdropClick off, clicking outside a dialog doesn't close it.
        builder.AddComponentParameter(6, "BackdropClick", (bool?)false);
        builder.CloseComponent();

        builder.OpenComponent<MudSnackbarProvider>(7);
        builder.CloseComponent();

        builder.OpenComponent<MudLayout>(8);
        builder.AddComponentParameter(9, "Class", "mud-height-full");
        builder.AddComponentParameter(10, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenElement(11, "div");
            layout.AddAttribute(12, "class", "loading-overlay");
            // The overlay is always in the tree and is only hidden with display:none, so toggling
            // IsLoading changes a single attribute.
            layout.AddAttribute(13, "style", IsLoading ? "" : "display:none");
            layout.AddAttribute(14, "b-pxfm94ufq8");
            layout.OpenElement(15, "div");
            layout.AddAttribute(16, "class", "loading-spinner-container");
            layout.AddAttribute(17, "b-pxfm94ufq8");
            layout.AddMarkupContent(18, "<div class=\"loading-spinner\" b-pxfm94ufq8></div>");
            layout.OpenElement(19, "span");
            layout.AddAttribute(20, "style", "color:#fff");
            layout.AddAttribute(21, "b-pxfm94ufq8");
            layout.AddContent(22, Strings.LoadingEllipsis);
            layout.CloseElement();
            layout.CloseElement();
            layout.CloseElement();

            layout.OpenComponent<MudAppBar>(23);
            layout.AddComponentParameter(24, "Elevation", 0);
            layout.AddComponentParameter(25, "ChildContent", (RenderFragment)(appBar =>
            {
                appBar.OpenComponent<MudIconButton>(26);
                appBar.AddComponentParameter(27, "Icon", Icons.Material.Filled.ArrowBack);
                appBar.AddComponentParameter(28, "Color", MudBlazor.Color.Inherit);
                appBar.AddComponentParameter(29, "Edge", Edge.Start);
                appBar.AddComponentParameter(30, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
                appBar.AddComponentParameter(31, "Class", canNavigateBack ? "" : "d-none");
                appBar.CloseComponent();

                appBar.OpenComponent<MudText>(32);
                appBar.AddComponentParameter(33, "ChildContent", (RenderFragment)(title => title.AddContent(34, PageTitle)));
                appBar.CloseComponent();

                appBar.OpenComponent<MudSpacer>(35);
                appBar.CloseComponent();

                appBar.OpenComponent<MudIconButton>(36);
                appBar.AddComponentParameter(37, "Icon", Icons.Material.Filled.Refresh);
                appBar.AddComponentParameter(38, "Color", MudBlazor.Color.Inherit);
                appBar.AddComponentParameter(39, "Edge", Edge.End);
                appBar.AddComponentParameter(40, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs e) => refreshService.NotifyRefresh(this)));
                appBar.AddComponentParameter(41, "class", canRefresh ? "" : "d-none");
                appBar.CloseComponent();
            }));
            layout.CloseComponent();

            layout.OpenComponent<MudMainContent>(42);
            layout.AddComponentParameter(43, "Class", "mud-height-full");
            layout.AddComponentParameter(44, "ChildContent", (RenderFragment)(main =>
            {
                // Descendants that declare a cascading parameter of type MainLayout receive this
                // instance.
                main.OpenComponent<CascadingValue<MainLayout>>(45);
                main.AddComponentParameter(46, "Value", this);
                main.AddComponentParameter(47, "ChildContent", (RenderFragment)(cascade =>
                {
                    cascade.OpenComponent<MudContainer>(48);
                    cascade.AddComponentParameter(49, "MaxWidth", MaxWidth.False);
                    cascade.AddComponentParameter(50, "Class", "pa-1 mud-height-full overflow-x-hidden");
                    // Body is the routed page, so every page sits inside the cascade.
                    cascade.AddComponentParameter(51, "ChildContent", (RenderFragment)(container => container.AddContent(52, Body)));
                    cascade.CloseComponent();
                }));
                main.CloseComponent();
            }));
            layout.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudPopoverProvider>(53);
        builder.CloseComponent();
    }

    public void GoBack()
    {
        NavService.NavigateBack();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Later renders return here, so the navigation handler and preference watcher are
        // registered once.
        if(!firstRender) return;
        // Re-rendering after navigation shows the title and button states that the new page set.
        NavService.NavigationCompleted += (o, e) =>
        {
            this.StateHasChanged();
        };
        // The current preference is read first, then the watcher reports later changes.
        _isDarkMode = await _mudThemeProvider.GetSystemPreference();
        await _mudThemeProvider.WatchSystemPreference(OnSystemPreferenceChanged);
        await DataAccess.Realtime.GetConnectedUsers();
        // Setting _isDarkMode alone doesn't re-render, so this call applies the preference read
        // above.
        StateHasChanged();
    }

    private async Task OnSystemPreferenceChanged(bool newValue)
    {
        // Called by the theme provider's watcher whenever the system preference changes.
        _isDarkMode = newValue;
        StateHasChanged();
    }

    public void OnSwipe(SwipeDirection direction)
    {
        // Other swipe directions are ignored.
        if(direction == SwipeDirection.LeftToRight)
        {
            GoBack();
        }
    }
}
