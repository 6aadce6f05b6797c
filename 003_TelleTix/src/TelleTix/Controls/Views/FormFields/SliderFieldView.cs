/*
 * Builds a slider field from a label and a slider bound to the model's Minimum, Maximum and Value.
 * Below them is a row with a value text and minus and plus buttons. The buttons change the slider
 * itself, not the model, so the model receives the new value through the Value binding. Each tap
 * moves the value by exactly one and only while the slider is enabled. The value text is hidden
 * when ValueText is empty. Both buttons appear or disappear together through PlusMinusVisible.
 */
using System.Diagnostics.CodeAnalysis;
using App.Core.Controls;
using App.Core.Extensions;
using static TelleTix.CommonImageHelper;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public class SliderFieldView : FieldViewBase
    {
        /// <summary>
        /// Kept as a field so the button commands, built later in the constructor, can read the
        /// slider's enabled state and bounds and change its value.
        /// </summary>
        private Slider _slider;

        public SliderFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, nameof(TelleTix.Controls.Models.FormFields.SliderField.Label));
            Children.Add(label);

            _slider = new Slider
            {
                ThumbColor = Colors.Accent,

                MaximumTrackColor = Colors.PlaceholderColor,
                MinimumTrackColor = Colors.PlaceholderColor
            };

            _slider.SetBinding(Slider.MaximumProperty, nameof(TelleTix.Controls.Models.FormFields.SliderField.Maximum));
            _slider.SetBinding(Slider.MinimumProperty, nameof(TelleTix.Controls.Models.FormFields.SliderField.Minimum));
            _slider.SetBinding(Slider.ValueProperty, nameof(TelleTix.Controls.Models.FormFields.SliderField.Value));

            Children.Add(_slider);

            // StartAndExpand lets the value text take the spare width of the row, which pushes the
            // two buttons to its end.
            var valueLabel = new Label()
            {
                FontSize = Styling.FormInputTextSize,
                TextColor = Colors.FormLabelFontColor,
                FontFamily = Styling.FormInputFontFamily,
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            valueLabel.SetBinding(Label.TextProperty, nameof(TelleTix.Controls.Models.FormFields.SliderField.ValueText));
            valueLabel.SetBinding(IsVisibleProperty, nameof(TelleTix.Controls.Models.FormFields.SliderField.ValueText),
                converter: Converters.InstancedValueConverter<Converters.NotEmptyConverter>.Instance);

            var plusImage = new TappableImage()
            {
                WidthRequest = 32,
                HeightRequest = 32,
                TapCommand = new Command(() =>
                {
                    // A step is allowed only while the slider is enabled and below its maximum.
                    // Slider clamps Value to its range, so with a maximum of 10 and a value of 9.5
                    // a tap gives 10, not 10.5. At 10 the tap does nothing.
                    if (_slider.IsEnabled)
                    {
                        if (_slider.Value < _slider.Maximum)
                        {
                            _slider.Value += 1;
                        }
                    }
                }),
                Source = Icons.PlusOne,
                Transformations = new System.Collections.Generic.List<FFImageLoading.Work.ITransformation>()
                {
                    new FFImageLoading.Transformations.TintTransformation(Colors.Accent.ToHexNoAlpha())
                    {
                        // The icon is tinted to the accent colour, passed as hex without alpha, so
                        // it matches the slider's thumb.
                        EnableSolidColor = true,
                    },
                },
                HorizontalOptions = LayoutOptions.End
            };
            // Both buttons bind to the same flag, so they are always shown or hidden as a pair.
            plusImage.SetBinding(IsVisibleProperty, nameof(TelleTix.Controls.Models.FormFields.SliderField.PlusMinusVisible));

            var minusImage = new TappableImage()
            {
                WidthRequest = 32,
                HeightRequest = 32,
                Margin = new Thickness(0, 0, 10, 0),
                TapCommand = new Command(() =>
                {
                    if (_slider.IsEnabled)
                    {
                        // This mirrors the plus step. With a minimum of 0 and a value of 0.5, a
                        // tap lands on 0 through clamping, and at 0 the tap does nothing.
                        if (_slider.Value > _slider.Minimum)
                        {
                            _slider.Value -= 1;
                        }
                    }
                }),
                Source = Icons.MinusOne,
                Transformations = new System.Collections.Generic.List<FFImageLoading.Work.ITransformation>()
                {
                    new FFImageLoading.Transformations.TintTransformation(Colors.Accent.ToHexNoAlpha())
                    {
                        EnableSolidColor = true,
                    },
                },
                HorizontalOptions = LayoutOptions.End
            };
            minusImage.SetBinding(IsVisibleProperty, nameof(TelleTix.Controls.Models.FormFields.SliderField.PlusMinusVisible));

            // The row reads left to right as value text, minus, then plus.
            Children.Add(new HorizontalStack(valueLabel, minusImage, plusImage));
        }
    }
}
