using System.Linq;
using App.Core.Extensions;
using Resx;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmEscrow
{
	/// <summary>
	/// Deal list page: the user's escrow deals, each with its currency.
	/// </summary>
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class Deals : ListViewModelBase<DealListItem, DependeniesModel>
	{
		private readonly QuaritroUserModel _user;

		public Deals(QuaritroUserModel user)
			: base(true, false)
		{
			_user = user;
			Title = SR.WmEscrow_Deals_Title;
			Icon = "assets/all/tabs/tabs_escrow_deals.png";
			Model.AddDeps(user.WmEscrow.Deals, user.WmEscrow.Currencies);
		}

		protected override void BindModel()
		{
			SetSourceItems(_user.WmEscrow.Deals.Connect(this).MyTransform(p => new DealListItem(p, _user.WmEscrow.Currencies.Items.FirstOrDefault(x => x.CurrencyId == p.CurrencyId), _user, RefreshCommand)));
			base.BindModel();
		}
	}
}
