/*
 * Reserves a coupon for the given int Id through IMegasellerApi.MegasellerReserveAsync and returns
 * the reserve result. Unlike the coupon readers, it does not carry the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Megaseller
{
    #region Operation 'MegasellerReserve'

    public class CouponReserveRequest : ApiRequestContext<TalvoTorWebModelsMegasellerReserveResult, IMegasellerApi>
    {
        public CouponReserveRequest(int id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsMegasellerReserveResult> Execute(IMegasellerApi api)
        {
            return api.MegasellerReserveAsync(Id);
        }

        public int Id { get; set; }
    }

    #endregion
}
