/*
 * Every item gets the same message row template, and that template builds a three-column grid. An
 * avatar image sits on the left with a typing indicator laid over it. The title and date run
 * across the top. The detail text runs below them, followed by a send-state icon. The icon's
 * visibility comes from "CanHaveState", and its picture comes from "SendingState" through a
 * converter.
 */
using App.Controls;
using App.Core;
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.Views.Messages.Desktop;
using Xamarin.Forms;
using TelleTix;
using TelleTix.Converters;

namespace TelleTix.Cells
{
    public class MessageRowCellTemplateSelector : ListPageTemplateSelectorBase
	{
        /// <summary>
        /// The item and container are ignored, so every row in a list using this selector gets the
        /// same cell type.
        /// </summary>
        protected override DataTemplate OnSelectTemplate (object item, BindableObject container)
        {
            return MessageRowCell;
        }

        /// <summary>
        /// The template is shared statically, but its factory builds a new MessageRowCell each time
        /// the list asks for a row.
        /// </summary>
        private static readonly DataTemplate MessageRowCell = new DataTemplate(() => new MessageRowCell());
	}

    public class MessageRowCell : NavigatableListItemCell
    {
        public MessageRowCell ()
        {
            var image = new ListItemCachedImage(GuiHelper.Styling.ListItemImageSize,ImageMargin) { VerticalOptions = LayoutOptions.Start, };
            // The typing view is added after the image in the same cell, so the grid draws it on
            // top of the image.
            var typingView = DesktopIndexCell.GetTypingView ();

            var title = new TelleTixListItemTitleLabel();
            var detail = new TelleTixListItemDetailLabel{HorizontalOptions = LayoutOptions.StartAndExpand, MyMaxLines = 2, LineBreakMode = LineBreakMode.WordWrap};
            var date = new TelleTixListItemDateLabel { VerticalOptions = LayoutOptions.Start };

            // The state icon is a fixed 17 by 17 square, with a left margin of 10 to keep it clear
            // of the detail text.
            var size = 17;
            var stateLabel = new Image { WidthRequest = size, HeightRequest = size, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(10, 0, 0, 0), };
            stateLabel.SetBinding(VisualElement.IsVisibleProperty, "CanHaveState");
            stateLabel.SetBinding(Image.SourceProperty, "SendingState", converter: InstancedValueConverter<MessageStateToImageConverter>.Instance);

            // The detail is StartAndExpand, so it takes the free width and pushes the state icon
            // to the end of the row.
            var titleWithStateStack = new HorizontalStack(detail, stateLabel);

            // The columns are an auto-width image, a star-width text area and an auto-width date.
            var grid = new Grid{Padding = TelleTixSizes.GridPadding, BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground, ColumnSpacing = 0, RowSpacing = 0, };
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto)});
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.Add(image, 0,0);
            grid.Add(typingView, 0, 0);
            grid.Add(title, 1, 0);
            grid.Add(titleWithStateStack, 1, 1);
            grid.Add(date, 2, 0);
            Grid.SetRowSpan(image, 2);
            Grid.SetRowSpan(typingView, 2);
            // Spanning columns 1 and 2 lets the second row also use the width under the date, so
            // the state icon lines up with the date's right edge.
            Grid.SetColumnSpan(titleWithStateStack, 2);

            SetView (grid);
        }

        private static readonly Thickness ImageMargin = new Thickness(0,1,10,0);
    }
}
