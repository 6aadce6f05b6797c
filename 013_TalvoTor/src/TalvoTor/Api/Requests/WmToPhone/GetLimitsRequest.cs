/*
 * Fetches the list of WmToPhone limits. It takes no parameters and is marked IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmToPhone
{
    public class GetLimitsRequest
        : ApiRequestContext<List<TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel>, IWmToPhoneApi>,
            IRetriableRequest
    {
        /// <summary>
        /// Returns the limits list as the API produces it.
        /// </summary>
        public override Task<List<TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel>> Execute(
            IWmToPhoneApi api) =>
            api.WmToPhoneGetLimitsAsync();
    }
}
