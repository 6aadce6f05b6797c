/*
 * Marks recent items as read. The first constructor sets Wmid and Items and leaves Msgs null. The
 * second sets Items and Msgs and leaves Wmid null. Msgs has no setter, so only the second
 * constructor can supply it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Recent
{
	public class MarkReadRequest : ApiRequestContext<IRecentApi>
	{
		public List<TalvoTorWebModelsRecentViewedItem> Items { get; set; }
		public List<long> Msgs { get; }
		public string Wmid { get; set; }

		public MarkReadRequest (string wmid, List<TalvoTorWebModelsRecentViewedItem> items)
		{
			Items = items;
			Wmid = wmid;
		}

		public MarkReadRequest (List<TalvoTorWebModelsRecentViewedItem> items, List<long> msgs)
		{
			Items = items;
			Msgs = msgs;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (IRecentApi api)
		{
			List<long?> msgs;

			// Msgs holds plain longs but the model takes List<long?>, so each id is lifted to
			// long?. For example, [5, 7] becomes [5, 7] as long?. A null Msgs is sent as null, not
			// as an empty list.
			if (Msgs == null)
			{
				msgs = null;
			}
			else
			{
				msgs = (from x in Msgs  select (long?)x).ToList ();
			}

			var model = new TalvoTorWebModelsRecentMarkReadModel (Wmid, msgs, Items);
			return api.RecentMarkReadAsync (model);
		}
		#endregion
	}
}
