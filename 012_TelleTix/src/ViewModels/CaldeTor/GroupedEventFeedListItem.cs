using App.Utils.Extensions;
using TelleTix.Core.Model;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// A grouped feed item: what several members did (joined groups, commented, ...), with who took
	/// part under the text.
	/// </summary>
	public class GroupedEventFeedListItem : FeedListItem
	{
		private string subText;

		public GroupedEventFeedListItem(FeedEvent p, QuaritroUserModel user)
			: base(p, user)
		{
			if (p.TitleFs != null)
				FormattedTextFunc = () => p.TitleFs;
			else
				Text = p.Title;
			SubText = p.SubTitle;
			SubDetail = p.Members;
			BindDateText();
			StatusImage = p.StatusImage;
			ImagePath = p.Icon;
			Details = p.Message?.GetSubstring(TextPreviewLength)?.ReplaceAllNewLinesWithSpace();
		}

		public string SubText
		{
			get => subText;
			set => SetProperty(ref subText, value);
		}
	}
}
