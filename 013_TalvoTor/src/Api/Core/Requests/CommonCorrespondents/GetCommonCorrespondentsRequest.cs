/*
 * Fetches the common-correspondent list for the wmid held by the WmidApiRequest base, and is
 * marked IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Client;

namespace Api.Core.Requests.CommonCorrespondents
{
    public class GetCommonCorrespondentsRequest : WmidApiRequest<List<string>, ICommonCorrespondentApi>, IRetriableRequest
    {
        public GetCommonCorrespondentsRequest(string wmid) :
            base(wmid)
        {
        }

        public override async Task<List<string>> Execute(ICommonCorrespondentApi api)
        {
            try
            {
                return await api.CommonCorrespondentGetAsync(Wmid).ConfigureAwait(false);
            }
            catch (ApiException e) when (e.ErrorCode == 404)
            {
                // A 404 from the server becomes an empty list rather than an exception; every
                // other ApiException still reaches the caller.
                return new List<string>();
            }
        }
    }
}
