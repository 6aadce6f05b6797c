/*
 * Builds the visual layout of a notification row in a list, using the EventsCell construction
 * helpers and handing the finished grid to SetView. Each child is bound by member name to
 * FeedListItem properties. An image column on the left and a new-discussion box on the right both
 * span all five rows. The middle column stacks the title, subtitle, detail, buttons and comments,
 * one per row, top to bottom.
 */
using TelleTix.Converters;
using TelleTix.Controls;
using static TelleTix.GuiHelper;
using Xamarin.Forms;
using TelleTix.ViewModels.CaldeTor;

namespace TelleTix.Cells
{
	public class NotificationCell : EventsCell
	{
		public NotificationCell(double imageSize)
			: base()
		{
			var img = CreateImage(imageSize, default(Xamarin.Forms.Thickness));
			var frame = new ActionImageFrame(imageSize, img, nameof(FeedListItem.ImagePath)) { VerticalOptions = LayoutOptions.Start };
			var lblTitle = CreateTitleLabel();
			var lblDetail = CreateDetailLabel(default(int));
			var commentsHolder = CreateCommentFormattedLabel();
			var subTitleLayout = CreateSubTitleLayout();
			var newDisscussionBox = CreateNewDiscussionBox(nameof(FeedListItem.NewDiscussionsCount), 2);
			var buttons = CreateButtons();

			// The overlay is sized at 40% of the main image, so an imageSize of 50 gives a 20-unit
			// badge. End/Start alignment pins it to the top-right corner of the image cell.
			var overlayImage = new StatusImage(imageSize * .4, default(Thickness)) { HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start };
			// Visibility is bound to OverlayImage through the converter, so the badge's presence
			// follows the same property that supplies its source.
			overlayImage.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(FeedListItem.OverlayImage), converter: InstancedValueConverter<NotNullConverter>.Instance));
			overlayImage.SetBinding(Image.SourceProperty, new Binding(nameof(FeedListItem.OverlayImage)));

			var imageGrid = new Grid { ColumnSpacing = 0, RowSpacing = 0, Margin = ListImageMargin };
			imageGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto), });
			imageGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), });
			// Frame and overlay go into the same single auto-sized cell so the badge is drawn on
			// top of the image; adding the overlay second puts it above the frame.
			imageGrid.Add(frame, 0, 0);
			imageGrid.Add(overlayImage, 0, 0);

			// With InputTransparent and CascadeInputTransparent, touches on the detail label and
			// its children are not handled by them and pass through to what lies beneath.
			var detailView = new ContentView { Content = lblDetail, InputTransparent = true, CascadeInputTransparent = true };

			var grid = new Grid { ColumnSpacing = 0, RowSpacing = 0, VerticalOptions = LayoutOptions.Start, Padding = new Thickness(20, 10, 0, 10), BackgroundColor = Colors.UnevenListItemRowBackground };

			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });//title
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });//subtitle
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });//detail
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });//buttons
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });//comment
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), }); //image
			// Only the middle column is star-sized, so it takes whatever width the auto-sized
			// image and discussion-box columns leave.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), });
			grid.Add(imageGrid, 0, 0);
			grid.Add(lblTitle, 1, 0);
			grid.Add(subTitleLayout, 1, 1);
			grid.Add(detailView, 1, 2);
			grid.Add(buttons, 1, 3);
			grid.Add(commentsHolder, 1, 4);
			grid.Add(newDisscussionBox, 2, 0);

			// Without these spans both side elements would sit only in the title row and push its
			// height.
			Grid.SetRowSpan(imageGrid, 5);
			Grid.SetRowSpan(newDisscussionBox, 5);

			SetView(grid);
		}
	}
}
