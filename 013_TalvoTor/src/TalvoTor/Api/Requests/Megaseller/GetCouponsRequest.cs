/*
 * Fetches the megaseller coupon list through IMegasellerApi.MegasellerGetCouponsAsync with no
 * parameters. The request keeps no state and carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Megaseller
{
    #region Operation 'MegasellerGetCoupons'

    public class GetCouponsRequest : ApiRequestContext<List<TalvoTorWebModelsMegasellerCouponModel>, IMegasellerApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsMegasellerCouponModel>> Execute(IMegasellerApi api)
        {
            return api.MegasellerGetCouponsAsync();
        }
    }

    #endregion
}
