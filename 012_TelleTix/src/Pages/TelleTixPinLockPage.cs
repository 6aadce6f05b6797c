using App.Core.Controls;
using TelleTix.Views.PinLock;
using Xamarin.Forms;
using PinLockIndex = TelleTix.ViewModels.PinLock.Index;

namespace TelleTix.Pages
{
    /// <summary>
    /// The lock screen shown on resume: the PIN keypad over the lock background, with the
    /// fingerprint key while a scan can be started and the wait before the next attempt as its
    /// title. The keypad follows the view model's Value, Length and Enabled.
    /// </summary>
    public class TelleTixPinLockPage : PageBase
    {
        public TelleTixPinLockPage()
        {
            BackgroundColor = GuiHelper.Colors.PinLockPageBackgroundColor;

            var pin = new PinControl(GuiHelper.Colors.PinLockPageColors, nameof(PinLockIndex.StartFingerprintCommand))
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(20, 0, 20, 20),
            };
            pin.SetBinding(PinControl.TitleProperty, nameof(PinLockIndex.Label));
            pin.SetBinding(PinControl.ValueProperty, nameof(PinLockIndex.Value), BindingMode.TwoWay);
            pin.SetBinding(PinControl.LengthProperty, nameof(PinLockIndex.Length));
            pin.SetBinding(IsEnabledProperty, nameof(PinLockIndex.Enabled));

            var background = new Image
            {
                Source = ImageHelper.PinLockBackground,
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                InputTransparent = true,
            };

            var grid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            grid.Children.Add(background);
            grid.Children.Add(pin);

            SetContent(grid, false);
        }
    }
}
