using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmDebt
{
	/// <summary>
	/// Loan requests of one kind (the user's own, or those others published); a row opens the
	/// request.
	/// </summary>
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class Tenders : ListViewModelBase<TenderListItem>
	{
		private readonly QuaritroUserModel _user;
		private readonly SourceList<TenderListItem> _items = new SourceList<TenderListItem>();

		public CreditOperationTypes Type { get; set; }

		public Tenders(QuaritroUserModel user) : base(true)
		{
			_user = user;
			Title = SR.WmDebt_Tender_Index_Title;
			ListEmptyMessage = SR.WmDebt_Tender_Index_Empty;
			SetSourceItems(_items.Connect());
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			try
			{
				var ds = _user.WmDebt.GetTenders(Type);
				await ds.Load(mode).ConfigureAwait(true);
				_items.Update(ds.ToList().Select(x => new TenderListItem(x)).ToList());
			}
			finally
			{
				IsRefreshing = false;
			}
		}
	}

	public class TenderListItem : DetailsListItemBase
	{
		public TalvoTorWebModelsWmDebtDebtTender Item { get; }

		public TenderListItem(TalvoTorWebModelsWmDebtDebtTender p)
		{
			Item = p;
			Text = p.Wmid.GetCorrText(p.WmidNick);
			ImagePath = p.Wmid.GetCorrIcon();
			Details = p.AmountString + " - " + p.ReturnPercentString;
			DateText = $"{SR.WmDebt_Tender_Offers_UpTo} {p.ReturnPeriodString}";
		}

		protected override Task Navigate() => Navigation.PushAsync<Tender.Details>((vm, page) => vm.Id = Item.Id);
	}
}
