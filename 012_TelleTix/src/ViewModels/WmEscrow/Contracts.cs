/*
 * Lists the user's escrow contracts as a tab page. Its model depends on both the contracts and the
 * currencies collections. BindModel turns each contract into a ContractListItem paired with its
 * currency.
 */
using TelleTix.Pages;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Models;
using Xamarin.Forms;
using App.Core.Model;
using System.Linq;
using App.Core.Extensions;
using TelleTix.Extensions;
using App.Core;
using Resx;

namespace TelleTix.ViewModels.WmEscrow
{
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class Contracts : ListViewModelBase<ContractListItem, DependeniesModel>
    {
        private readonly QuaritroUserModel _user;

        public Contracts(QuaritroUserModel user)
            : base(true, false)
        {
            _user = user;
            Title = SR.WmEscrow_Contracts_Title;
            Icon = "assets/all/tabs/tabs_escrow_contracts.png";
            Model.AddDeps(user.WmEscrow.Contracts, user.WmEscrow.Currencies);
        }

        protected override void BindModel()
        {
            // The currency is matched by CurrencyId in the currencies present when the item is
            // created. With no match the item gets null and shows amounts without a currency name.
            SetSourceItems(_user.WmEscrow.Contracts.Connect(this).MyTransform(p => new ContractListItem(p, _user.WmEscrow.Currencies.Items.FirstOrDefault(x => x.CurrencyId == p.CurrencyId), _user, RefreshCommand)));
            base.BindModel();
        }
    }
}
