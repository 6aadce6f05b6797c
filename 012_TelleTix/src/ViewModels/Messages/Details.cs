using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core.Exceptions;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// One message loaded by Id: who it is from or to, its date and text; the toolbar steps to the
	/// previous and next message and opens the chat with the correspondent.
	/// </summary>
	[RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
	public class Details : DetailsViewModelBase
	{
		private readonly QuaritroUserModel _user;

		public long Id { get; set; }

		public TalvoTorWebModelsMessagesMessage Item { get; private set; }

		public Details(QuaritroUserModel user)
		{
			_user = user;
			Title = SR.Messages_Details_Title_Incoming;
			PopOnInitException = true;
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			var m = await _user.Execute(new GetMessageRequest(Id), true).ConfigureAwait(true);
			Item = m ?? throw new ViewModelInitException(SR.ViewModelInitException_DefaultMessage);

			Title = m.IsAuth ? SR.Messages_Details_Title_AuthRequest
				: m.IsIncome ? SR.Messages_Details_Title_Incoming : SR.Messages_Details_Title_Outgoing;

			Fields.Clear();
			var corr = string.IsNullOrEmpty(m.CorrNick) ? m.CorrWmid : $"{m.CorrNick} ({m.CorrWmid})";
			Fields.Add(new DetailsField(m.IsIncome ? SR.Messages_Details_From : SR.Messages_Details_To, corr)
			{
				NavigateCommand = NavigationHelper.CreateNavigateWmidCommand(m.CorrWmid)
			});
			Fields.Add(new DetailsField(SR.Messages_Details_Date, m.SentDate.FormatLocal()));
			AddFieldIfNotEmpty(SR.Messages_Details_Text, m.Text, true);

			ToolbarItems.Clear();
			AddStep(SR.Messages_Details_Previous, m.PrevMessageId);
			AddStep(SR.Messages_Details_Next, m.NextMessageId);
			ToolbarItems.Add(new ToolbarItem
			{
				Text = SR.Messages_Details_Chat,
				Order = ToolbarItemOrder.Secondary,
				Command = new Command(() => NavigationHelper.Chat.Execute(m.CorrWmid))
			});
		}

		private void AddStep(string text, long id)
		{
			if (id <= 0)
				return;
			ToolbarItems.Add(new ToolbarItem
			{
				Text = text,
				Order = ToolbarItemOrder.Secondary,
				Command = new Command(async () =>
				{
					Id = id;
					await DoRefresh().ConfigureAwait(true);
				})
			});
		}
	}
}
