/*
 * A section heading row for a details list. A single label bound to "Label" is styled with the
 * group-header font, colours and background. The grid is wrapped in a ContentView whose height
 * request is computed from the same "Label" value by EmptyToZeroHeightConverter, rather than
 * fixed.
 */
using Xamarin.Forms;
using TelleTix.Converters;
using TelleTix;

namespace TelleTix.Cells
{
    public class TelleTixDetailsSectionFieldViewCell : ViewCell
    {
        public TelleTixDetailsSectionFieldViewCell()
        {
            // NoWrap keeps the heading to one line, however long the text is.
            var label = new Label
                {
                    VerticalOptions = LayoutOptions.Center, 
                    LineBreakMode = LineBreakMode.NoWrap, 
                    FontSize = GuiHelper.Styling.GroupHeaderFontSize,
                    FontFamily = GuiHelper.Styling.FontFamily,
                    TextColor = GuiHelper.Colors.GroupHeaderFontColor,
                };
            label.SetBinding (Label.TextProperty, "Label");

            var grid = new Grid
                {
                    Padding = TelleTixSizes.GridPadding,
                    BackgroundColor = GuiHelper.Colors.GroupHeaderBackgroundColor,
                    ColumnSpacing = 5,
                    RowSpacing = 0,
                };
            // One star row and one star column let the label fill the padded grid, centred
            // vertically.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            var firstColumn = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };

            grid.ColumnDefinitions.Add(firstColumn);

            grid.Add(label, 0, 0);

            var contentView = new ContentView { Content = grid};
            // The height binding is on the outer ContentView, so the converter's result sets the
            // height of the whole row, including its padding.
            contentView.SetBinding (VisualElement.HeightRequestProperty, "Label",
                converter: InstancedValueConverter<EmptyToZeroHeightConverter>.Instance);

            View = contentView;
        }
    }
}
