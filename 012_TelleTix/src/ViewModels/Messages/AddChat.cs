using Resx;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// Starts a new chat: a searchable list of the correspondents (a typed WMID gets a row of its
	/// own); a tap opens the chat with that correspondent in place of this page, and a Text given
	/// by a voice command is sent there as soon as the chat opens.
	/// </summary>
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
	public class AddChat : CorrSearchModel
	{
		public string Text { get; set; }

		public AddChat(QuaritroUserModel user) : base(user, true)
		{
			Title = SR.Messages_AddChat_Title;
			SearchPlaceholder = SR.Messages_AddChat_SearchPlaceholder;
		}

		protected override Command GetNavigateCommand(CorrListItem p)
		{
			return new Command(async () =>
			{
				await Navigation.PushAsync<ChatIndexType>((v, page) =>
					v.DataSource = new ChatInitDataSource(p.Wmid, p.Nick) { SendOnOpenText = Text }, false).ConfigureAwait(true);
				await Navigation.RemoveAsync<AddChat>(this, false).ConfigureAwait(false);
			});
		}
	}
}
