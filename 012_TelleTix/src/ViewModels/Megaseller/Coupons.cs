using System;
using System.Linq;
using System.Reactive.Linq;
using DynamicData;
using DynamicData.Binding;
using Resx;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Models;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Megaseller
{
    /// <summary>
    /// The user's coupons, newest first: all of them, or only those still to be used (not
    /// activated, not expired). A coupon opens its details with its code.
    /// </summary>
    [RegisterViewAttribite(typeof(Views.Megaseller.Index))]
    public class Coupons : ListViewModelBase<CouponListItem, DependeniesModel>
    {
        private readonly QuaritroUserModel _user;
        private readonly ToolbarItem _onlyActiveItem;
        private bool _onlyActive;

        public bool OnlyActive
        {
            get => _onlyActive;
            set => SetProperty(ref _onlyActive, value);
        }

        public Coupons(QuaritroUserModel user) : base(true, true)
        {
            _user = user;
            Title = SR.Megaseller_Coupons_Title;
            // Reserving a coupon sets this update kind, so a new coupon shows up on return.
            UpdateType = 700;
            AddTiles();
            Model.AddDeps(user.Megaseller.Coupons);

            _onlyActiveItem = new ToolbarItem
            {
                Text = SR.Megaseller_Coupons_ShowOnlyActive,
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(() => OnlyActive = !OnlyActive)
            };
            AddToolbarItem(_onlyActiveItem);
        }

        protected override void BindModel()
        {
            var onlyActive = this.WhenValueChanged(x => x.OnlyActive)
                .Select(a => (Func<IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel, bool>)(x => !a || x.IsActive()));
            SetSourceItems(_user.Megaseller.Coupons.Connect(this)
                .Filter(onlyActive)
                .Transform(x => new CouponListItem(x))
                .Filter(CreateSearchFilter(x => string.IsNullOrEmpty(SearchValueNormalized) || x.IsMatch(SearchValueNormalized)))
                .Sort(SortExpressionComparer<CouponListItem>.Descending(x => x.Coupon.ReservedAt)));
            base.BindModel();
        }
    }
}
