/*
 * Provides one user's megaseller data: category, campaign and coupon lists, per-id campaigns and
 * coupons, a live list of active coupons, and coupon reservation. The three list sources and the
 * per-id item bag all use the user cache. ActiveCoupons is derived from Coupons, so anything that
 * reloads Coupons also updates it. After a reservation, Reserve invalidates Coupons and reloads it
 * in the background.
 */
using App.Core.Model;
using Api.Core;
using IO.Swagger.Model;
using System.Reactive.Linq;
using DynamicData;
using System.Threading.Tasks;
using TalvoTor.Api.Requests.Megaseller;
using TelleTix.Core.Caching;
using TelleTix.Core.Ioc;
using TelleTix.Extensions;

namespace TelleTix.Core.Model
{
    public class MegasellerDataSource
    {
        private readonly QuaritroUserModel _user;      
        private readonly DataSourceBag _dsBag;

        public CacheableListDataSource<TalvoTorWebModelsMegasellerCategoryModel> Categories { get; }
        public CacheableListDataSource<TalvoTorWebModelsMegasellerCampaignModel> Campaigns { get; }
        public IObservableList<TalvoTorWebModelsMegasellerCouponModel> ActiveCoupons { get; }
        public CacheableListDataSource<TalvoTorWebModelsMegasellerCouponModel> Coupons { get; }

        /// <summary>
        /// Each id gets its own cache entry under the key GetCampaign_{id}; GetCoupon follows the
        /// same pattern with GetCoupon_{id}.
        /// </summary>
        public CacheableItemDataSource<TalvoTorWebModelsMegasellerCampaignModel> GetCampaign(int id)
        {
            return _dsBag.GetItemDs(
                $"GetCampaign_{id}",
                (a, m) => a.Execute(new GetCampaignRequest(id)));
        }

        public CacheableItemDataSource<TalvoTorWebModelsMegasellerCouponModel> GetCoupon(int id)
        {
            return _dsBag.GetItemDs(
                $"GetCoupon_{id}",
                (a, m) => a.Execute(new GetCouponRequest(id)));
        }

       

        public MegasellerDataSource(QuaritroUserModel user, IAsyncCache userCache, IAsyncCache commonCache)
        {                                    
            _user = user;
            _dsBag = new DataSourceBag(userCache, user);

            Categories = new CacheableListDataSource<TalvoTorWebModelsMegasellerCategoryModel>(
                userCache,
                user,
                (a,m) => a.Execute(new GetCategoriesRequest()),
                LoadableData.ListValidity,
                canStartAsBackground: true);

            Campaigns = new CacheableListDataSource<TalvoTorWebModelsMegasellerCampaignModel>(
                userCache,
                user,
                (a, m) => a.Execute(new GetCampaignsRequest()),
                LoadableData.ListValidity,
                canStartAsBackground: true);

            Coupons = new CacheableListDataSource<TalvoTorWebModelsMegasellerCouponModel>(
                userCache,
                user,
                (a, m) => a.Execute(new GetCouponsRequest()),
                LoadableData.ListValidity,
                canStartAsBackground: true);

            // Connect streams changes from Coupons, Filter keeps only the coupons whose IsActive()
            // is true, and AsObservableList keeps the result up to date, so this list changes
            // whenever Coupons loads new data.
            ActiveCoupons = Coupons
                .Connect()
                .Filter(x => x.IsActive())
                .AsObservableList();
        }

        public async
            Task<TalvoTorWebModelsMegasellerReserveResult>
            Reserve(int id)
        {
            var result = await _user.Execute(
                new CouponReserveRequest(id))
                .ConfigureAwait(false);

            // Runs only after the reserve request returns, then sets the update time for a fixed
            // key; the cache is invalidated before the background load starts, so the reload does
            // not pick up the coupon list cached before the reservation.
            global::Api.Core.UpdateTimes.SetTime(700);
            Coupons.InvalidateCache();
            Coupons.StartBackgroundLoad();

            return result;
        }
       
    }
}
