/*
 * Builds a feed row for a single event in a three-column grid: image on the left, a star-width
 * text column, and a new-discussions box on the right. The text column holds six auto-height rows:
 * title, subtitle, details, attachments, reactions, and a final row pairing a location icon with a
 * formatted comment label. All content is bound by name to the row's binding context. The image
 * and the box span every row.
 */
using App.Controls;
using App.Core.Controls;
using Xamarin.Forms;
using TelleTix.ViewModels.CaldeTor;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using static TelleTix.ImageHelper;

namespace TelleTix.Cells
{
    public class SingleEventCell : EventsCell
    {
        public SingleEventCell(double imageSize)
        {
            var image = EventsCell.CreateImage(imageSize);
            var title = EventsCell.CreateTitleLabel();
            var details = EventsCell.CreateDetailLabel(2);
            details.InputTransparent = true;
            var formattedDetail = EventsCell.CreateCommentFormattedLabel();
            var subTitlelayout = EventsCell.CreateSubTitleLayout();
            var notification = EventsCell.CreateNewDiscussionBox("NewDiscussionsCount", 2);
            var geo = new Image
            {
                HeightRequest = 18,
                Source = Icons.Location,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 1, 5, 0)
            };
            // The location icon shows only when the item's Geo value is non-null. Nothing else
            // about Geo is used here.
            geo.SetBinding(Image.IsVisibleProperty, nameof(FeedListItem.Geo), converter: NotNullConverter.Instance);
            var Grid = new Grid
            {
                Padding = new Thickness(20, 10, 0, 10),
                ColumnSpacing = 0,
                RowSpacing = 0,
                BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground
            };
            // The wrapper and the label inside both ignore touches, so taps on the details reach
            // the cell.
            var formattedDetailView = new ContentView { Content = details };
            formattedDetailView.InputTransparent = true;
            formattedDetailView.CascadeInputTransparent = true;
            // The six rows must match the highest row index used below (5) and the spans set on
            // the image and the box.
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            Grid.Add(image, 0, 0);
            Grid.Add(title, 1, 0);
            Grid.Add(subTitlelayout, 1, 1);
            Grid.Add(formattedDetailView, 1, 2);
            Grid.Add(EventsCell.CreateAttachmentsLayout(), 1, 3);
            Grid.Add(new ReactionsView(nameof(FeedListItem.Reactions)), 1, 4);
            // The icon and the comment label sit side by side in the last row, and the icon's
            // right margin of 5 is the gap between them.
            Grid.Add(new HorizontalStack(geo, formattedDetail), 1, 5);
            Grid.Add(notification, 2, 0);
            // Both spans of 6 must change with the row count if a row is added or removed.
            Grid.SetRowSpan(image, 6);
            Grid.SetRowSpan(notification, 6);
            SetView(Grid);
        }
    }
}
