/*
 * Builds a feed row for a grouped event in a three-column grid: image on the left, a star-width
 * text column, and a new-discussions box on the right. The text column stacks seven auto-height
 * rows: title, subtitle, details, sub-detail, attachments, reactions and a formatted comment
 * label. All of them are bound by name to the row's binding context. The image and the box span
 * every row so they sit beside the whole stack.
 */
using Xamarin.Forms;
using TelleTix.ViewModels.CaldeTor;
using TelleTix.Converters;
using App.Controls;
using static TelleTix.GuiHelper;
using static TelleTix.ImageHelper;
using TelleTix.Controls;

namespace TelleTix.Cells
{
    public class GroupedEventCell : EventsCell
    {
        public GroupedEventCell(double imageSize)
        {
            var image = EventsCell.CreateImage(imageSize);
            var title = EventsCell.CreateTitleLabel();
            var details = EventsCell.CreateDetailLabel(2);
            // The detail label and its wrapper ignore touches, so taps on the details reach the
            // cell instead of being taken by the label.
            details.InputTransparent = true;
            var formattedDetail = EventsCell.CreateCommentFormattedLabel();
            var subDetail = EventsCell.CreateSubDetailLabel();
            var subTitlelayout = EventsCell.CreateSubTitleLayout();
            var notification = EventsCell.CreateNewDiscussionBox("NewDiscussionsCount", 2);
            var Grid = new Grid
            {
                Padding = new Thickness(20, 10, 0, 10),
                ColumnSpacing = 0,
                RowSpacing = 0,
                BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground
            };
            var formattedDetailView = new ContentView { Content = details };
            // Whether the wrapper shows depends only on FormattedDetails through
            // NotEmptyConverter, whatever the label inside is bound to.
            formattedDetailView.SetBinding(ContentView.IsVisibleProperty, nameof(FeedListItem.FormattedDetails), converter: NotEmptyConverter.Instance);
            formattedDetailView.InputTransparent = true;
            formattedDetailView.CascadeInputTransparent = true;
            // The row count has to match the highest row index used below (6) and the spans set on
            // the image and the box.
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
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
            Grid.Add(subDetail, 1, 3);
            Grid.Add(EventsCell.CreateAttachmentsLayout(), 1, 4);
            Grid.Add(new ReactionsView(nameof(FeedListItem.Reactions)), 1, 5);
            Grid.Add(formattedDetail, 1, 6);
            Grid.Add(notification, 2, 0);
            // Both spans of 7 must change with the row count if a row is added or removed.
            Grid.SetRowSpan(image, 7);
            Grid.SetRowSpan(notification, 7);
            SetView(Grid);
        }
    }
}
