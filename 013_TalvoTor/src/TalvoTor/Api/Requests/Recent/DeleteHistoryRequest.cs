/*
 * Deletes recent history for a date through the recent API. ExecuteImpl passes the literal flags
 * true and false after the date, so every call sends the same pair.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.Recent
{
	public class DeleteHistoryRequest : ApiRequestContext<IRecentApi>, IRetriableRequest
	{
		public DateTime Date { get; set; }

		public DeleteHistoryRequest (DateTime date)
		{
			Date = date;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (IRecentApi api)
		{
			return api.RecentDeleteHistoryAsync (Date, true, false);
		}

		#endregion
	}
}
