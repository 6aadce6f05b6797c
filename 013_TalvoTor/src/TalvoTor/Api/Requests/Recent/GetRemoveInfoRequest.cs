/*
 * Fetches removal info for recent items, keyed by a date. The date is the only argument, and the
 * list the API returns is passed back untouched through the client's task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsRecentRemoveItemInfoModel>;

namespace TalvoTor.Api.Requests.Recent
{
	public class GetRemoveInfoRequest : ApiRequestContext<Result, IRecentApi>, IRetriableRequest
	{
		public DateTime Date { get; set; }

		public GetRemoveInfoRequest (DateTime date)
		{
			Date = date;
		}

		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IRecentApi api)
		{
			return api.RecentGetRemoveInfoAsync (Date);
		}
		#endregion
	}
}
