/*
 * Works like the plain check-box view but has two texts: a heading above the row, bound to Label,
 * and the text beside the box, bound to Text. The box binds to BoolValue. Tapping the side text
 * toggles the box, but only while it is enabled.
 */
using App.Controls;
using Xamarin.Forms;
using TelleTix.Controls.Models.FormFields;
using App.Core.Controls;
using App.Utils;
using TelleTix.Converters;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields
{
    public class CheckBoxValuedFieldView : TelleTix.Controls.Views.FieldViewBase
    {
        public CheckBoxValuedFieldView()
        {
            // Label
            var label = CreateLabel();
            label.SetBinding(Xamarin.Forms.Label.TextProperty, nameof(CheckBoxValuedField.Label));
            // Visibility comes from running the same Label value through NotEmptyConverter, so the
            // heading can be hidden when its text is empty.
            label.SetBinding(Xamarin.Forms.Label.IsVisibleProperty, nameof(CheckBoxValuedField.Label), converter: InstancedValueConverter<NotEmptyConverter>.Instance);
            Children.Add(label);

            // Switch
            {
                // The side text uses the form text size and centre alignment so that it lines up
                // with the box in the same grid row.
                var inputLabel = CreateLabel();
                inputLabel.VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center;
                inputLabel.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                inputLabel.FontSize = Styling.FormTextSize;
                inputLabel.SetBinding(Xamarin.Forms.Label.TextProperty, nameof(CheckBoxValuedField.Text));

                var input = new Xamarin.Forms.CheckBox
                {
                    
                    Color = Colors.Accent,
                };
                input.SetBinding(Xamarin.Forms.CheckBox.IsCheckedProperty, nameof(CheckBoxValuedField.BoolValue));
                input.SetBinding(IsEnabledProperty, "Enabled");
                input.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                input.BackgroundColor = Colors.LayoutBackgroundColor;

                var g_label = new Xamarin.Forms.TapGestureRecognizer();
                // The toggle respects IsEnabled, so the tap mirrors the Enabled binding. The new
                // IsChecked value flows back to BoolValue through the default two-way binding.
                g_label.Command = new Xamarin.Forms.Command(() => {
                    if (input.IsEnabled)
                    {
                        input.IsChecked = !input.IsChecked;
                    }
                });
                inputLabel.GestureRecognizers.Add(g_label);

                // The box column is auto-sized and the text column star-sized, so the box keeps
                // its width and the side text fills the rest of the row.
                var g = new CompressedGrid
                {
                    ColumnDefinitions =
                    {
                        new Xamarin.Forms.ColumnDefinition{Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Auto)},
                        new Xamarin.Forms.ColumnDefinition{Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star)}
                    },
                    RowDefinitions =
                    {
                        new Xamarin.Forms.RowDefinition{Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star)}
                    }
                };

                g.Add(input, 0, 0);
                g.Add(inputLabel, 1, 0);

                this.Children.Add(g);
            }

            // Hints
            Children.Add(CreateHint(false, true));

            // Validation
            Children.Add(CreateValidation());
        }
    }
}
