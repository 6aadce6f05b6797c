/*
 * Wraps a page in a navigation page that uses the online toolbar colours. On Windows the toolbar
 * is placed at the top; on iOS the bar is translucent and has no separator.
 */
namespace TelleTix.Pages;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
public class DummyNavigationPage : NavigationPage
{
    public DummyNavigationPage(Page p) : base(p)
    {
        BarBackgroundColor = Colors.ToolbarOnlineBackground;
        BarTextColor = Colors.ToolbarOnlineTextColor;
        Xamarin.Forms.PlatformConfiguration.WindowsSpecific.Page.SetToolbarPlacement(this,
            Xamarin.Forms.PlatformConfiguration.WindowsSpecific.ToolbarPlacement.Top);
        Xamarin.Forms.PlatformConfiguration.iOSSpecific.NavigationPage.SetHideNavigationBarSeparator(this, true);
        Xamarin.Forms.PlatformConfiguration.iOSSpecific.NavigationPage.SetIsNavigationBarTranslucent(this, true);
        // Copies the wrapped page's current context once, so this wrapper's bindings see the same
        // view model.
        BindingContext = p.BindingContext;
    }
}
