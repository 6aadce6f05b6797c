using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.FilePicker;
using TelleTix.Cells;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmFiles
{
	/// <summary>
	/// Sends files shared from another app: to the correspondent picked here, or straight to the
	/// event's Wmid when it has one (the notebook); the chat opens with the files to send.
	/// </summary>
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
	public class ShareFile : CorrSearchModel
	{
		public FileShareIncomingEvent Event { get; set; }

		public ShareFile(QuaritroUserModel user) : base(user, true)
		{
			Title = Resx.SR.Files_SendFile_Title;
			SearchPlaceholder = Resx.SR.Messages_AddChat_SearchPlaceholder;
		}

		protected override Task LoadData(ApiRequestMode mode)
		{
			if (!string.IsNullOrEmpty(Event?.Wmid))
				return OpenChat(Event.Wmid, null);
			return base.LoadData(mode);
		}

		protected override Command GetNavigateCommand(CorrListItem p)
		{
			return new Command(async () => await OpenChat(p.Wmid, p.Nick).ConfigureAwait(false));
		}

		private async Task OpenChat(string wmid, string nick)
		{
			var files = Event?.Files?.Select(x => new FileData(null, x.Name, () => Task.FromResult(x.File)) { IsImage = x.IsImage() }).ToArray();
			await Navigation.PushAsync<ChatIndexType>((v, page) =>
				v.DataSource = new ChatInitDataSource(wmid, nick) { Files = files }, false).ConfigureAwait(true);
			await Navigation.RemoveAsync<ShareFile>(this, false).ConfigureAwait(false);
		}
	}
}
