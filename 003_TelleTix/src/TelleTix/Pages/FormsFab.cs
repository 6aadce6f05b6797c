/*
 * A floating action button: one round button inside a padded view that starts hidden. Bindable
 * properties for the image, the normal and pressed colors, and a command are stored on this view.
 * OnPropertyChanged routes each change to an update method, which copies the value onto the button
 * and its TouchEffect settings. While the view is disabled, both colors show light gray and taps
 * do not run the command.
 */
using App.Core.Controls;
using System.Windows.Input;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;
using Device = Xamarin.Forms.Device;

namespace TelleTix.Pages
{
    public class FormsFab : MultiContentView
    {
        public const int MenuImgSize = 25;
        public const int FabBtnSize = 60;

        /// <summary>
        /// Thickness takes left, top, right, bottom, so the padding is 10 on the left and top and
        /// 15 on the right and bottom.
        /// </summary>
        public static readonly Thickness LayoutPadding = new Thickness(10, 10, 15, 15);

        /// <summary>
        /// No per-property callbacks are registered; changes are handled in the OnPropertyChanged
        /// override instead.
        /// </summary>
        public static readonly BindableProperty ImageNameProperty = BindableProperty.Create(
            nameof(ImageName),
            typeof(ImageSource),
            typeof(FormsFab),
            propertyChanged: null);

        public static readonly BindableProperty ColorNormalProperty = BindableProperty.Create(
            nameof(ColorNormal),
            typeof(Color),
            typeof(FormsFab),
            Color.White,
            propertyChanged: null);

        public static readonly BindableProperty ColorPressedProperty = BindableProperty.Create(
            nameof(ColorPressed),
            typeof(Color),
            typeof(FormsFab),
            Color.White,
            propertyChanged: null);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            nameof(Command),
            typeof(ICommand),
            typeof(FormsFab),
            propertyChanged: null);

        private readonly RoundBtn _menuBtn;

        public FormsFab()
        {
            Padding = LayoutPadding;
            // Nothing in this class sets IsVisible back to true.
            IsVisible = false;
            _menuBtn = CreateMenuBtn();
            Add(_menuBtn);
        }

        private RoundBtn CreateMenuBtn()
        {
            // End alignment on both axes places the button in the corner at the end of both layout
            // directions.
            var btn = new RoundBtn(FabBtnSize, MenuImgSize)
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End
            };

            // All three animation durations are 200 ms.
            TouchEffect.TouchEff.SetPressedAnimationDuration(btn, 200);
            TouchEffect.TouchEff.SetRegularAnimationDuration(btn, 200);
            TouchEffect.TouchEff.SetHoveredAnimationDuration(btn, 200);
            // Native animation is used only on Android.
            TouchEffect.TouchEff.SetNativeAnimation(btn, Device.RuntimePlatform == Device.Android);
            TouchEffect.TouchEff.SetRippleCount(btn, 0);
            // Taps reach the command through TouchEffect, which still fires while the view is
            // disabled, so the IsEnabled check is what blocks them. A null Command makes a tap do
            // nothing.
            TouchEffect.TouchEff.SetCommand(btn, new Command(() =>
            {
                if (!IsEnabled)
                    return;

                Command?.Execute(null);
            }));

            return btn;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // The White defaults are never copied to the button at construction. The button keeps
            // RoundBtn's own colors until one of these properties changes.
            if (propertyName == nameof(ColorNormal))
            {
                UpdateColor();
            } 
            else if (propertyName == nameof(ColorPressed))
            {
                UpdateColorPressed();
            }
            else if (propertyName == nameof(ImageName))
            {
                UpdateImage();
            }
            else if (propertyName == nameof(IsEnabled))
            {
                // Both colors depend on IsEnabled, so toggling it refreshes both of them.
                UpdateColor();
                UpdateColorPressed();
            }
        }

        private void UpdateImage()
        {
            _menuBtn.Source = ImageName;
        }

        private void UpdateColor()
        {
            // A disabled view shows LightGray whatever ColorNormal is set to.
            var color = IsEnabled ? ColorNormal : Color.LightGray;
            _menuBtn.BtnBackgroundColor = color;
            TouchEffect.TouchEff.SetRegularBackgroundColor(_menuBtn, color);
        }

        private void UpdateColorPressed()
        {
            var color = IsEnabled ? ColorPressed : Color.LightGray;
            // The pressed, hovered and native animation colors all share one value.
            TouchEffect.TouchEff.SetPressedBackgroundColor(_menuBtn, color);
            TouchEffect.TouchEff.SetHoveredBackgroundColor(_menuBtn, color);
            TouchEffect.TouchEff.SetNativeAnimationColor(_menuBtn, color);
        }

        public ImageSource ImageName
        {
            get => (ImageSource)GetValue(ImageNameProperty);
            set => SetValue(ImageNameProperty, value);
        }

        public Color ColorNormal
        {
            get => (Color)GetValue(ColorNormalProperty);
            set => SetValue(ColorNormalProperty, value);
        }

        public Color ColorPressed
        {
            get => (Color)GetValue(ColorPressedProperty);
            set => SetValue(ColorPressedProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
