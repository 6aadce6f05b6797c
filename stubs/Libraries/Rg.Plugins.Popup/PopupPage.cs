// Stand-in for Rg.Plugins.Popup (Pages, Animations, Enums): the popup page the app's sheets,
// pickers and toasts derive from. Drawing and animating it is the platform's part.
using System;
using System.Linq;
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty IsAnimationEnabledProperty =
            BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(MoveAnimation), typeof(PopupPage));

        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty BackgroundInputTransparentProperty =
            BindableProperty.Create(nameof(BackgroundInputTransparent), typeof(bool), typeof(PopupPage), false);

        public static readonly BindableProperty KeyboardOffsetProperty =
            BindableProperty.Create(nameof(KeyboardOffset), typeof(double), typeof(PopupPage), 0d);

        public event EventHandler BackgroundClicked;

        /// <summary>The height of the on-screen keyboard under the page, set by the platform; this device shows none.</summary>
        public double KeyboardOffset
        {
            get => (double)GetValue(KeyboardOffsetProperty);
            private set => SetValue(KeyboardOffsetProperty, value);
        }

        public bool IsAnimationEnabled
        {
            get => (bool)GetValue(IsAnimationEnabledProperty);
            set => SetValue(IsAnimationEnabledProperty, value);
        }

        public MoveAnimation Animation
        {
            get => (MoveAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        public bool BackgroundInputTransparent
        {
            get => (bool)GetValue(BackgroundInputTransparentProperty);
            set => SetValue(BackgroundInputTransparentProperty, value);
        }

        /// <summary>
        /// Called by the platform when the dimmed area around the content is tapped: raises
        /// BackgroundClicked and closes the page when CloseWhenBackgroundIsClicked is set.
        /// </summary>
        public void SendBackgroundClick()
        {
            BackgroundClicked?.Invoke(this, EventArgs.Empty);
            var navigation = Services.PopupNavigation.Instance;
            if (CloseWhenBackgroundIsClicked && navigation.PopupStack.Contains(this))
                navigation.RemovePageAsync(this);
        }
    }
}

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }
}

namespace Rg.Plugins.Popup.Animations
{
    using Rg.Plugins.Popup.Enums;

    /// <summary>How the platform slides a popup in and out; durations in milliseconds.</summary>
    public class MoveAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public uint DurationIn { get; set; } = 200;
        public uint DurationOut { get; set; } = 200;
        public bool HasBackgroundAnimation { get; set; } = true;
    }
}
