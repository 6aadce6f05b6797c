using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using App.Utils.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Models;
using TelleTix.ViewModels.Pay;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Megaseller
{
    /// <summary>
    /// The coupon campaigns still running, of one category or of all; a campaign opens its details
    /// (where a coupon is reserved), the toolbar the user's own coupons.
    /// </summary>
    [RegisterViewAttribite(typeof(Views.Megaseller.Index))]
    public class Index : ListViewModelBase<CampaignListItem, DependeniesModel>
    {
        private readonly QuaritroUserModel _user;
        private int _categoryId;

        public Index(QuaritroUserModel user) : base(true, true)
        {
            _user = user;
            Title = SR.Megaseller_Index_Title;
            AddTiles();
            Model.AddDeps(user.Megaseller.Campaigns, user.Megaseller.Categories);

            AddToolbarItem(new ToolbarItem
            {
                Text = SR.Megaseller_Filter_Category,
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () => await PickCategory().ConfigureAwait(false))
            });
            AddToolbarItem(new ToolbarItem
            {
                Text = SR.Megaseller_Index_MyCoupons,
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () => await Navigation.PushAsync<Coupons>(false).ConfigureAwait(false))
            });
        }

        /// <summary>
        /// The categories by name, "all" first; the list shows the picked one's campaigns.
        /// </summary>
        private async Task PickCategory()
        {
            var categories = _user.Megaseller.Categories.Items.ToList();
            var names = new[] { SR.TelsaNex_Index_All }.Concat(categories.Select(x => x.Name)).ToArray();
            var picked = await UserDialogsHelper.ActionSheet(SR.Megaseller_Category_Filter_Title, SR.Alert_Confirm_Cancel, names).ConfigureAwait(true);
            var index = Array.IndexOf(names, picked);
            if (index < 0)
                return;

            _categoryId = index == 0 ? 0 : categories[index - 1].Id;
            Title = index == 0 ? SR.Megaseller_Index_Title : picked;
            _filter.OnNext(_categoryId);
        }

        private readonly System.Reactive.Subjects.BehaviorSubject<int> _filter = new System.Reactive.Subjects.BehaviorSubject<int>(0);

        protected override void BindModel()
        {
            SetSourceItems(_user.Megaseller.Campaigns.Connect(this)
                .Filter(_filter.Select(c => (Func<TalvoTorWebModelsMegasellerCampaignModel, bool>)(x => x.IsActive() && (c == 0 || x.CategoryId == c))))
                .Transform(x => new CampaignListItem(x))
                .Filter(CreateSearchFilter(x => string.IsNullOrEmpty(SearchValueNormalized) || x.IsMatch(SearchValueNormalized)))
                .Sort(SortExpressionComparer<CampaignListItem>.Descending(x => x.Campaign.CreatedAt)));
            base.BindModel();
        }
    }

    /// <summary>
    /// A campaign as a row or tile: picture, name, price and discount badge, and until when it
    /// runs.
    /// </summary>
    public class CampaignListItem : PayListItem
    {
        public TalvoTorWebModelsMegasellerCampaignModel Campaign { get; }

        public string Price { get; }

        public string Discount { get; }

        public CampaignListItem(TalvoTorWebModelsMegasellerCampaignModel x)
        {
            Campaign = x;
            Text = x.Name;
            ImagePath = x.UserImageUrl;
            if (x.Price > 0)
                Price = $"{x.Price.FormatDecimal()} {x.PriceCurrency}";
            if (x.Discount > 0)
                Discount = $"-{x.Discount.FormatDecimal()}%";
            Details = x.Place?.Name;
            DateText = $"{SR.WmBonus_List_Till} {x.DateEnd.ToLocalTime().DatePrettify()}";
            _searchables = new[] { x.Name, x.MetaDescription, x.MetaKeywords, x.MetaTitle }
                .Where(z => !string.IsNullOrEmpty(z))
                .Select(z => z.ToUpperInvariant()).ToArray();
        }

        protected override Task Navigate()
        {
            return Navigation.PushAsync<Action>((v, page) => v.ItemId = Campaign.Id);
        }

        public override bool Equals(object obj) => obj is CampaignListItem other && other.Campaign.Id == Campaign.Id;

        public override int GetHashCode() => Campaign.Id;
    }
}
