/*
 * Fetches feed statistics for several events in one call, with an optional group, and returns a
 * list of stats view models.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetFeedStatsRequest : ApiRequestContext<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>, ICaldeTorApi>, IRetriableRequest
    {
        public int[] EventIds { get; set; }
        /// <summary>
        /// No constructor sets it; unless it is assigned, null is passed to the API.
        /// </summary>
        public string Group { get; set; }

        public GetFeedStatsRequest(int[] eventIds)
        {
            EventIds = eventIds;
        }

        public override Task<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>> Execute(ICaldeTorApi api)
        {
            // The generated client takes a List, so the array is converted before the call.
            return api.CaldeTorGetFeedStatsAsync(EventIds.ToList(), Group);
        }
    }
}
