/*
 * A generic base for text-only details rows. A title sits above a detail label of type T, and the
 * hint image sits on the right across both rows. Subclasses choose which bindable property of T
 * receives "Value", and they may also choose the grid padding.
 */
using Xamarin.Forms;
using TelleTix.Controls;
using App.Controls;

namespace TelleTix.Cells
{
    /// <summary>
    /// T must be a Label with a parameterless constructor, because the detail is created with new
    /// T.
    /// </summary>
    public abstract class TelleTixDetailsFieldViewCellBase<T> : DetailsFieldViewCellBase where T: Label, new()
    {
        /// <summary>
        /// The default padding is LeftMargin on the left and 10 on the top, right and bottom.
        /// </summary>
        protected TelleTixDetailsFieldViewCellBase(BindableProperty text) : this(text, new Thickness(LeftMargin, 10, 10, 10))
        {
        }

        protected TelleTixDetailsFieldViewCellBase(BindableProperty text, Thickness padding)
        {
            _title = new DetailsListTitleLabel{LineBreakMode = LineBreakMode.WordWrap};
            _detail = new T
                {
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontSize = GuiHelper.Styling.ListItemDetailFontSize,
                    FontFamily = GuiHelper.Styling.FontFamilyLight,
                    TextColor = GuiHelper.Colors.DetailsListItemDetailTextColor,
                };
            // Whichever property the subclass passed in, such as text or formatted text, receives
            // the bound "Value".
            _detail.SetBinding(text, "Value");

            var grid = new CompressedGrid { Padding = padding, BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground, ColumnSpacing = 0, RowSpacing = 0, };
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            // The text column takes the free width, and the auto column holds the hint image.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.Add(_title, 0, 0);
            grid.Add(_detail, 0, 1);
            var hintImage = CreateHintImage();
            grid.Add(hintImage, 1, 0);
            Grid.SetRowSpan(hintImage, 2);

            SetView (grid);
        }
    }
}
