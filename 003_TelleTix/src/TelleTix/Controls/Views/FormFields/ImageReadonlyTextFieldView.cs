/*
 * Displays a read-only value beside an image in a two-column grid, with a hint below the grid. The
 * image, whose source is bound to "Source", sits in an auto-sized first column, and a
 * caption-over-value stack sits in a star column that takes the remaining width. Tapping the grid
 * runs the context's "TapCommand".
 */
using App.Controls;
using App.Core.Controls;
using TelleTix;
using TelleTix.Cells;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class ImageReadonlyTextFieldView : FieldViewBase
    {
        public ImageReadonlyTextFieldView()
        {
            var image = new TextFieldImage(Styling.ListItemImageSize, "Source", null);

            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");

            var text = new Label
            {
                FontSize = Styling.FormTextSize,
                TextColor = Colors.TextColor,
            };

            text.SetBinding(Label.TextProperty, "Value");
            text.SetBinding(Label.TextColorProperty, "TextColor");
            text.SetBinding(Label.FontSizeProperty, "TextSize");

            // Centering keeps the caption and value vertically aligned with the middle of the
            // image when the image is taller than the text.
            var stack = new VerticalStack(label, text)
            {
                VerticalOptions = LayoutOptions.Center
            };

            var grid = new CompressedGrid
            {
                Padding = new Thickness(0, 0, 0, 0),
                ColumnSpacing = 10
            };

            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            grid.Add(image, 0, 0);
            grid.Add(stack, 1, 0);
            Children.Add(grid);

            Children.Add(CreateHint());

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
            // The recognizer is attached to the grid, so it covers only the image and text area
            // and not the hint added after it.
            grid.GestureRecognizers.Add(tap);
        }
    }
}
