/*
 * Loads one megaseller coupon by int Id through IMegasellerApi.MegasellerGetCouponAsync. The Id
 * set by the constructor is the only state, and the class carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Megaseller
{
    #region Operation 'MegasellerGetCoupon'

    public class GetCouponRequest : ApiRequestContext<TalvoTorWebModelsMegasellerCouponModel, IMegasellerApi>, IRetriableRequest
    {
        public GetCouponRequest(int id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsMegasellerCouponModel> Execute(IMegasellerApi api)
        {
            return api.MegasellerGetCouponAsync(Id);
        }

        public int Id { get; set; }
    }

    #endregion
}
