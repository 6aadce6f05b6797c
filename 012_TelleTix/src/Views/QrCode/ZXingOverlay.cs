using System;
using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace TelleTix.Views.QrCode
{
    /// <summary>
    /// What the scan pages lay over the camera: a text above and below the viewfinder and, when
    /// the device has a torch, a flash button whose clicks the page turns into the torch.
    /// </summary>
    public class ZXingOverlayBase : Grid
    {
        public static readonly BindableProperty TopTextProperty =
            BindableProperty.Create(nameof(TopText), typeof(string), typeof(ZXingOverlayBase));

        public static readonly BindableProperty BottomTextProperty =
            BindableProperty.Create(nameof(BottomText), typeof(string), typeof(ZXingOverlayBase));

        public static readonly BindableProperty ShowFlashButtonProperty =
            BindableProperty.Create(nameof(ShowFlashButton), typeof(bool), typeof(ZXingOverlayBase), true);

        public event EventHandler FlashButtonClicked;

        public string TopText
        {
            get => (string)GetValue(TopTextProperty);
            set => SetValue(TopTextProperty, value);
        }

        public string BottomText
        {
            get => (string)GetValue(BottomTextProperty);
            set => SetValue(BottomTextProperty, value);
        }

        public bool ShowFlashButton
        {
            get => (bool)GetValue(ShowFlashButtonProperty);
            set => SetValue(ShowFlashButtonProperty, value);
        }

        protected void OnFlashButtonClicked() => FlashButtonClicked?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The texts over and under the viewfinder, the flash button at the bottom.
    /// </summary>
    public class ZXingOverlay : ZXingOverlayBase
    {
        public ZXingOverlay()
        {
            var top = new Label { HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White, Margin = 20 };
            top.SetBinding(Label.TextProperty, new Binding(nameof(TopText), source: this));
            var bottom = new Label { HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White, Margin = 20 };
            bottom.SetBinding(Label.TextProperty, new Binding(nameof(BottomText), source: this));
            var flash = new Button { Text = Resx.SR.QrCode_Flash, HorizontalOptions = LayoutOptions.Center, TextColor = Colors.TextColor };
            flash.SetBinding(IsVisibleProperty, new Binding(nameof(ShowFlashButton), source: this));
            flash.Clicked += (sender, e) => OnFlashButtonClicked();

            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Children.Add(top, 0, 0);
            Children.Add(bottom, 0, 2);
            Children.Add(flash, 0, 3);
        }
    }
}
