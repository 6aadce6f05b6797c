using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Utils.Extensions;
using DynamicData;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Requests.Market;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Market
{
    /// <summary>
    /// The user's purchases, newest first; a row opens the purchase.
    /// </summary>
    [RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
    public class History : ListViewModelBase<HistoryListItem>
    {
        private const int PageSize = 100;
        private readonly QuaritroUserModel _user;
        private readonly SourceList<HistoryListItem> _items = new SourceList<HistoryListItem>();

        public History(QuaritroUserModel user) : base(true)
        {
            _user = user;
            Title = SR.Market_PurchaseDetails_Title;
            ListEmptyMessage = SR.Transactions_List_ListEmptyMessage;
            SetSourceItems(_items.Connect());
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            try
            {
                var list = await _user.Execute(new GetHistoryRequest(0, PageSize), false).ConfigureAwait(true);
                _items.Update((list ?? new System.Collections.Generic.List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>())
                    .OrderByDescending(x => x.Created).Select(x => new HistoryListItem(x)).ToList());
            }
            finally
            {
                IsRefreshing = false;
            }
        }
    }

    public class HistoryListItem : DetailsListItemBase
    {
        public TalvoTorWebModelsMarketPurchaseHistoryItemModel Item { get; }

        public HistoryListItem(TalvoTorWebModelsMarketPurchaseHistoryItemModel p)
        {
            Item = p;
            Text = p.GoodName;
            Details = $"{p.SellerName}, {p.Price.Format()} {p.FromPurse.GetCurrency()}";
            DateText = p.Created.LocalPrettify();
            ImagePath = p.ImageUrl;
        }

        protected override Task Navigate() => Navigation.PushAsync<PurchaseDetails>((vm, page) => vm.HistoryItemId = Item.Id);
    }
}
