/*
 * Fetches the list of user reaction info models from the CaldeTor API through a parameterless
 * call, so every instance issues an identical request.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetReactionsInfoRequest : ApiRequestContext<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>, ICaldeTorApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>> Execute(ICaldeTorApi api)
        {
            return api.CaldeTorGetReactionsInfoAsync();
        }
    }
}
