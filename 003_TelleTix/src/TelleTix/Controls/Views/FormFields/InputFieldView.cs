/*
 * Builds a labelled text input in a two-column grid, with a validation image in the second column
 * when styling enables it, then a hint and a validation message.
 */
using App.Core.Extensions;
using Resx;
using Xamarin.Forms;
using App.Controls;

namespace TelleTix.Controls.Views.FormFields
{
    public class InputFieldView : FieldViewBase
    {
        public InputFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            Children.Add(label);

            // Spacing is zero, so the image gets its own left margin of 5. Without the image the
            // auto column stays empty and the input takes the full width.
            var grid = new CompressedGrid { RowSpacing = 0, ColumnSpacing = 0 };
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            grid.Add(CreateTextInput(), 0, 0);
            if (TelleTix.GuiHelper.Styling.UseFieldValidationImage)
            {
                var s = CreateValidationImage();
                s.Margin = new Thickness(5.0,0.0,0.0,0.0);
                grid.Add(s, 1, 0);
            }

            Children.Add(grid);

            Children.Add(CreateHint(false, true));

            Children.Add(CreateValidation());
        }
    }
}
