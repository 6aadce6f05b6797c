/*
 * Declares asynchronous read calls for Megaseller campaigns, categories and coupons, plus a
 * reserve call. Campaigns and coupons each come either as a list or as one item by int id, using
 * the same model type in both cases. Every call has a WithHttpInfo form that wraps the result in
 * an ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IMegasellerApi : IApiAccessor
    {
        Task<TalvoTorWebModelsMegasellerCampaignModel> MegasellerGetCampaignAsync(int id);

        Task<ApiResponse<TalvoTorWebModelsMegasellerCampaignModel>> MegasellerGetCampaignAsyncWithHttpInfo(int id);
        /// <summary>
        /// Returns the same CampaignModel type as the by-id call, as a List.
        /// </summary>
        Task<List<TalvoTorWebModelsMegasellerCampaignModel>> MegasellerGetCampaignsAsync();

        Task<ApiResponse<List<TalvoTorWebModelsMegasellerCampaignModel>>> MegasellerGetCampaignsAsyncWithHttpInfo();
        Task<List<TalvoTorWebModelsMegasellerCategoryModel>> MegasellerGetCategoriesAsync();

        Task<ApiResponse<List<TalvoTorWebModelsMegasellerCategoryModel>>> MegasellerGetCategoriesAsyncWithHttpInfo();
        Task<TalvoTorWebModelsMegasellerCouponModel> MegasellerGetCouponAsync(int id);

        Task<ApiResponse<TalvoTorWebModelsMegasellerCouponModel>> MegasellerGetCouponAsyncWithHttpInfo(int id);
        Task<List<TalvoTorWebModelsMegasellerCouponModel>> MegasellerGetCouponsAsync();

        Task<ApiResponse<List<TalvoTorWebModelsMegasellerCouponModel>>> MegasellerGetCouponsAsyncWithHttpInfo();
        /// <summary>
        /// Takes an int id like MegasellerGetCouponAsync, but returns a separate ReserveResult
        /// model rather than a coupon.
        /// </summary>
        Task<TalvoTorWebModelsMegasellerReserveResult> MegasellerReserveAsync(int id);

        Task<ApiResponse<TalvoTorWebModelsMegasellerReserveResult>> MegasellerReserveAsyncWithHttpInfo(int id);

    }
}
