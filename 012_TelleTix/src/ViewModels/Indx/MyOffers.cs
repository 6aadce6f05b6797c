using System;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Utils.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Models;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Indx
{
    /// <summary>
    /// The user's open orders, newest first: of one instrument when ToolId is set, else of all. A
    /// row can be deleted.
    /// </summary>
    [RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
    public class MyOffers : ListViewModelBase<MyOffersListItem, DependeniesModel>
    {
        private readonly QuaritroUserModel _user;

        public int ToolId { get; set; }

        public string ToolName { get; set; }

        public MyOffers(QuaritroUserModel user) : base(true, false)
        {
            _user = user;
            Title = SR.Indx_MyOffers_Title;
            // The trading update kind: placing or deleting an order reloads the list.
            UpdateType = 100;
            Model.AddDeps(user.Indx.MyOffers);
        }

        protected override void SetupModel()
        {
            if (!string.IsNullOrEmpty(ToolName))
                Title = $"{ToolName} - {SR.Indx_MyOffers_Title}";
            base.SetupModel();
        }

        protected override void BindModel()
        {
            SetSourceItems(_user.Indx.MyOffers.Connect(this)
                .Filter(x => ToolId == 0 || x.ToolId == ToolId)
                .Transform(x => new MyOffersListItem(x, _user, RefreshCommand))
                .Sort(SortExpressionComparer<MyOffersListItem>.Descending(x => x.Item.Stamp)));
            base.BindModel();
        }
    }

    public class MyOffersListItem : DetailsListItemBase
    {
        public TalvoTorWebModelsIndxMyOfferModel Item { get; }

        public MyOffersListItem(TalvoTorWebModelsIndxMyOfferModel p, QuaritroUserModel user, ICommand refresh)
        {
            Item = p;
            Text = $"{(p.IsBuy ? SR.Indx_CreateOffer_Buy : SR.Indx_CreateOffer_Sell)} {p.ToolName}";
            Details = $"{SR.Indx_CreateOffer_Count}: {p.Notes}, {SR.Indx_CreateOffer_Price}: {p.Price.FormatDecimal()}";
            DateText = p.Stamp.FormatLocal();

            AddContextAction(new MenuItem
            {
                Text = SR.Indx_MyOffers_Delete,
                IsDestructive = true,
                Command = new ApiCallCommand(async () =>
                {
                    // Nothing is sent unless the user confirms.
                    if (await UserDialogsHelper.Confirm(SR.Indx_MyOffers_DoYouReallyWantToDelete).ConfigureAwait(true))
                    {
                        await user.Indx.DeleteOffer(p.OfferId).ConfigureAwait(true);
                        refresh.Execute(null);
                    }
                })
            });
        }

        public override bool Equals(object obj) => obj is MyOffersListItem other && other.Item.OfferId == Item.OfferId;

        public override int GetHashCode() => Item.OfferId;
    }
}
