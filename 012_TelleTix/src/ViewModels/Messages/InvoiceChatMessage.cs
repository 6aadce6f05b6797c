using System.Windows.Input;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// An invoice issued to or by the correspondent. An incoming invoice not yet paid or refused
	/// shows pay and reject buttons.
	/// </summary>
	public class InvoiceChatMessage : ChatItem
	{
		private bool _showButtons;

		public InvoiceChatMessage(TalvoTorWebModelsInvoice p, bool incoming, QuaritroUserModel user, double fs) : base(incoming, p.IssueDate, p.UpdateStamp, fs)
		{
			var currency = p.IssuerPurse.GetCurrency();
			ImagePath = p.GetStateIcon();
			Text = $"<b>{p.Amount.FormatDecimal()} {currency}</b>"
				+ (string.IsNullOrEmpty(p.Description) ? "" : "\n" + p.Description);

			if (!incoming || p.State != TalvoTorWebModelsInvoice.StateEnum.NUMBER_0)
			{
				return;
			}

			ShowButtons = true;
			PayCommand = new Command(async () =>
			{
				await Navigation.PushAsync<PayInvoice.Index>((vm, page) =>
				{
					vm.Id = p.Id;
					vm.SystemId = p.SystemId;
					vm.AddSuccessCallback(() =>
					{
						p.State = TalvoTorWebModelsInvoice.StateEnum.NUMBER_1;
						ImagePath = p.GetStateIcon();
						ShowButtons = false;
						return null;
					});
				}).ConfigureAwait(false);
			});
			RejectCommand = new ApiCallCommand(async () =>
			{
				if (await UserDialogsHelper.Confirm(Resx.SR.IncomingInvoice_List_DoYouReallyWantToReject).ConfigureAwait(true))
				{
					await user.IncomingInvoices.Reject(p.Id, p.SystemId).ConfigureAwait(true);
					p.State = TalvoTorWebModelsInvoice.StateEnum.NUMBER_2;
					ImagePath = p.GetStateIcon();
					ShowButtons = false;
				}
			});
		}

		public bool ShowButtons { get => _showButtons; set => SetProperty(ref _showButtons, value); }

		public ICommand PayCommand { get; }

		public ICommand RejectCommand { get; }
	}
}
