/*
 * Requests the recent items model. The constructor sets Count to 200, and callers may change it
 * before Execute; the value held at call time is the one the API receives.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsRecentRecentItemsModel;

namespace TalvoTor.Api.Requests.Recent
{
	public class GetRecentItemsRequest : ApiRequestContext<Result, IRecentApi>, IRetriableRequest
	{
		public int Count { get; set; }

		public GetRecentItemsRequest ()
		{
			Count = 200;
		}
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IRecentApi api)
		{
			return api.RecentRecentItemsAsync (Count);
		}
		#endregion
	}
}
