using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using Resx;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;
using static TelleTix.CommonImageHelper;

namespace TelleTix.ViewModels.WmDebt.Tender
{
	/// <summary>
	/// A loan request: who asks, how much, for how long, at what rate. Another user's request can
	/// be accepted (lent on); the user's own can be deleted.
	/// </summary>
	[RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
	public class Details : DetailsViewModelBase
	{
		private readonly QuaritroUserModel _user;

		public int Id { get; set; }

		public Details(QuaritroUserModel user)
		{
			_user = user;
			Title = SR.WmDebt_Tender_Details_Title;
			PopOnInitException = true;
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			var ds = _user.WmDebt.GetTender(Id);
			await ds.Load(mode).ConfigureAwait(true);
			var t = ds.Data ?? throw new ViewModelInitException(SR.ViewModelInitException_DefaultMessage);

			Fields.Clear();
			ToolbarItems.Clear();
			MainActionCommand = null;

			Fields.Add(new ImageField(t.Wmid.GetCorrIcon(), SR.WmDebt_Credit_Borrower, t.Wmid.GetCorrText(t.WmidNick), true)
			{
				NavigateCommand = NavigationHelper.CreateNavigateWmidCommand(t.Wmid)
			});
			Fields.Add(new DetailsField(SR.WmDebt_Credit_Amount, t.AmountString));
			Fields.Add(new DetailsField(SR.WmDebt_Tender_Index_Duration, t.ReturnPeriodString));
			Fields.Add(new DetailsField(SR.WmDebt_CreditLine_ReturnPercent, t.ReturnPercentString));
			Fields.Add(new DetailsField(SR.WmDebt_Credit_ReturnPeriodicity, t.ReturnPeriodicityString));

			var mine = t.Wmid == _user.Wmid;
			if (mine && t.Active)
			{
				ToolbarItems.Add(new ToolbarItem
				{
					Text = SR.WmDebt_Tender_Index_DeleteRequest,
					IconImageSource = "assets/all/toolbar/toolbar_delete.png",
					Command = new ApiCallCommand(this, async () =>
					{
						if (!await Dialogs.Confirm(SR.WmDebt_Tender_Index_RejectRequest).ConfigureAwait(true))
							return;
						await _user.WmDebt.DeleteTender(t.Id, t.Wmid, CreditOperationTypes.TenderCreate).ConfigureAwait(true);
						await Navigation.RemoveAsync(this).ConfigureAwait(false);
					})
				});
			}
			else if (t.Active)
			{
				AddMainAction(SR.WmDebt_Tender_Accept, Fab.Ok, new Command(async () =>
					await Navigation.PushAsync<Accept>((vm, page) =>
					{
						vm.Id = t.Id;
						vm.Item = t;
					}).ConfigureAwait(false)));
			}
		}
	}
}
