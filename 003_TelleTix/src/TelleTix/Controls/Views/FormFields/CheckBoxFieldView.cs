/*
 * Shows a boolean field as a check box beside its label text, followed by hint and validation
 * views. The box binds to Value. Tapping the label toggles the box as well, so both targets change
 * the same bound value.
 */
using App.Controls;
using TelleTix.Controls.Models.FormFields;
using App.Core.Controls;
using App.Utils;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class CheckBoxFieldView : TelleTix.Controls.Views.FieldViewBase
    {
        public CheckBoxFieldView()
        {
            // Switch
            {
                var label = CreateLabel();
                label.VerticalTextAlignment = TextAlignment.Center;
                label.VerticalOptions = LayoutOptions.Center;
                label.FontSize = Styling.FormTextSize;
                label.SetBinding(Label.TextProperty, nameof(CheckBoxField.Label));

                var input = new CheckBox
                {
                    
                    Color = Colors.Accent
                };
                input.SetBinding(CheckBox.IsCheckedProperty, nameof(CheckBoxField.Value));
                input.SetBinding(IsEnabledProperty, "Enabled");
                input.VerticalOptions = LayoutOptions.Center;
                // The box and label share one grid row and are both centred vertically, so they
                // stay aligned when the label text grows taller.
                input.BackgroundColor = Colors.LayoutBackgroundColor;

                var g_label = new TapGestureRecognizer();
                // The tap flips IsChecked only while the box is enabled, so a disabled field
                // cannot be changed through its label. The new state reaches the model because
                // IsChecked binds two-way by default.
                g_label.Command = new Command(() => {
                    if (input.IsEnabled)
                    {
                        input.IsChecked = !input.IsChecked;
                    }
                });
                label.GestureRecognizers.Add(g_label);

                // The check box column is auto-sized and the text column star-sized, so the box
                // keeps its own width and the label takes the remaining space.
                var g = new CompressedGrid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition{Width = new GridLength(1, GridUnitType.Auto)},
                        new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)}
                    },
                    RowDefinitions =
                    {
                        new RowDefinition{Height = new GridLength(1, GridUnitType.Star)}
                    }
                };

                g.Add(input, 0, 0);
                g.Add(label, 1, 0);

                this.Children.Add(g);
            }

            // Hints
            Children.Add(CreateHint(false, true));

            // Validation
            Children.Add(CreateValidation());
        }
    }
}
