// Stands in for the BlazorWebView's renderer: each of its root components at its selector (an element with
// that id or class), with the parameters it declares.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebView.Maui;

namespace PhoneHost.Components;

public class WebViewHost : ComponentBase
{
    private BlazorWebView rendered;

    [Parameter] public BlazorWebView WebView { get; set; }

    protected override bool ShouldRender() => rendered != WebView;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        rendered = WebView;
        foreach (var root in WebView.RootComponents)
        {
            builder.OpenElement(0, "div");
            builder.SetKey(root);
            builder.AddAttribute(1, root.Selector.StartsWith('.') ? "class" : "id", root.Selector.TrimStart('#', '.'));
            builder.OpenComponent<DynamicComponent>(2);
            builder.AddComponentParameter(3, nameof(DynamicComponent.Type), root.ComponentType);
            builder.AddComponentParameter(4, nameof(DynamicComponent.Parameters), root.Parameters);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
