/*
 * Settings section that lets the user pick the chat font size on a slider from 12 to 28, with a
 * sample message shown below it. The FontSize bindable property is bound two-way to the view
 * model's FontSize. The slider and that property are kept in step in both directions: slider moves
 * set FontSize through the ValueChanged handler, and outside changes to FontSize reach the slider
 * through OnPropertyChanged. A label to the right of the caption shows the current size as a
 * number.
 */
using App;
using App.Core.Controls;
using static TelleTix.GuiHelper;
using TelleTix.Views.Messages.Cells;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Settings.Parts
{
    public class Chat : FieldListPageBase
    {
        /// <summary>
        /// Two-way, so a size picked on the slider is written back to the bound view model's
        /// FontSize.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(int), typeof(Chat), 0, BindingMode.TwoWay);

        private Slider _slider;
        /// <summary>
        /// Slider bounds; GetSliderValue snaps the slider's ends to exactly these values.
        /// </summary>
        private const int Min = 12, Max = 28;

        public int FontSize
        {
            get { return (int)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public Chat()
        {
            var previewMessage = new ChatMessageCell().View;
            // The preview takes the view model's DemoMessage as its own binding context, so it
            // renders that sample message with the current settings.
            previewMessage.SetBinding(BindingContextProperty, nameof(ViewModels.Settings.Parts.Chat.DemoMessage));
            // Binds this page's FontSize to the FontSize of its binding context; the number label
            // below reads the same source.
            this.SetBinding(FontSizeProperty, nameof(FontSize));

            var style = Colors.InlinePinColors;
            var label = new Label
            {
                Text = $"{Resx.SR.Settings_Chat_FontSize}:",
                FontSize = Styling.FormLabelFontSize,
                TextColor = Colors.FormLabelFontColor,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = Styling.FontFamily,
            };
            var fontSizeLabel = new Label
            {
                FontSize = Styling.FormLabelFontSize,
                TextColor = Colors.FormLabelFontColor,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End,
                FontFamily = Styling.FontFamily,
                HorizontalOptions = LayoutOptions.End,
            };
            fontSizeLabel.SetBinding(Label.TextProperty, nameof(FontSize));

            var labelsHolder = new Grid {Padding = new Thickness(0)};
            labelsHolder.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
            labelsHolder.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            labelsHolder.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            labelsHolder.Add(label, 0, 0);
            labelsHolder.Add(fontSizeLabel, 1, 0);
            
            AddChild(labelsHolder);
            AddChild(CreateSliderLayout(style));
            AddChild(previewMessage);
   
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Seeds the slider from the view model; the ValueChanged this raises runs the handler
            // in CreateSliderLayout, which converts the value to a whole size and writes FontSize
            // if it differs.
            if (BindingContext is ViewModels.Settings.Parts.Chat vm)
            {
                _slider.Value = vm.FontSize;   
            }
        }

        /// <summary>
        /// Values under 13 become 12 and values over 27 become 28, so both ends are reached; others
        /// are truncated, e.g. 20.7 gives 20.
        /// </summary>
        private int GetSliderValue()
        {
            var value = _slider.Value;
            if (value < 13) return Min;
            if (value > 27) return Max;
            return (int) value;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(FontSize))
            {
                // Only writes when the values differ, so a FontSize that was just set from the
                // slider does not set the slider again.
                if (FontSize != _slider.Value) _slider.Value = FontSize;
            }
        }

        private View CreateSliderLayout(PinControlStyle style)
        {
            // Maximum is assigned before Minimum, so the range is never inverted while the
            // initializer runs.
            _slider = new Slider
            {
                Maximum = Max,
                Minimum = Min,
                Value = Min,
                ThumbColor = style.ButtonTextColor,
                MaximumTrackColor = style.SliderColor,
                MinimumTrackColor = style.SliderColor
            };
            _slider.ValueChanged += (sender, args) =>
            {
                var value = GetSliderValue();
                if (value != FontSize)
                {
                    // FontSize is set first so the two-way binding updates the view model; writing
                    // the whole number back then snaps the thumb, and the ValueChanged this raises
                    // stops here because the value now equals FontSize.
                    FontSize = value;
                    _slider.Value = value;
                }
            };

            return new VerticalStack(_slider) {Margin = new Thickness(25, 0)};
        }
    }
}
