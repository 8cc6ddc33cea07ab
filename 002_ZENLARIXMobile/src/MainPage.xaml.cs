/*
 * Main page code-behind; its constructor only builds the XAML-declared layout.
 */
namespace ZENLARIX.Mobile;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        InitializeComponent();
    }
}
