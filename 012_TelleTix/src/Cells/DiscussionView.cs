using App.Controls;
using App.Core.Controls;
using TelleTix.ViewModels.CaldeTor;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	/// <summary>
	/// One row of a discussion (the event or a comment): avatar, author and date, the whole text,
	/// attachments and, when withReactions, the reactions; indented by the comment's depth.
	/// </summary>
	public class DiscussionView : Grid
	{
		public DiscussionView(double imageSize, bool withReactions)
		{
			ColumnSpacing = 0;
			RowSpacing = 0;
			BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground;
			this.SetBinding(PaddingProperty, nameof(DiscussionListItem.Depth),
				converter: DiscussionCell.DepthToPaddingConverter.Instance);

			for (var i = 0; i < 4; i++)
				RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var image = EventsCell.CreateImage(imageSize);
			this.Add(image, 0, 0);
			SetRowSpan(image, 4);
			this.Add(new HorizontalStack(EventsCell.CreateTitleLabel(), EventsCell.CreateDateLabel()), 1, 0);
			this.Add(EventsCell.CreateDetailLabel(0), 1, 1);
			this.Add(EventsCell.CreateAttachmentsLayout(), 1, 2);
			if (withReactions)
				this.Add(new ReactionsView(nameof(FeedListItem.Reactions)), 1, 3);
			var box = EventsCell.CreateNewDiscussionBox(nameof(FeedListItem.NewDiscussionsCount));
			this.Add(box, 2, 0);
			SetRowSpan(box, 4);
		}
	}
}
