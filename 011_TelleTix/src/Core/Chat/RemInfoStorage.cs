/*
 * Keeps a cached per-user record of the newest dates seen for items returned by
 * GetRemoveInfoRequest, and fetches newer items on demand. GetNewItems reads the stored state,
 * asks for items keyed to state.Updated, moves the per-category and per-correspondent dates
 * forward, and writes the state back with AddToCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using App.Extensions;
using IO.Swagger.Model;
using TalvoTor.Api.Extensions;
using TalvoTor.Api.Requests.Recent;
using TelleTix.Core.Caching;
using TelleTix.Core.Model;

namespace TelleTix.Core.Chat
{
	public class RemInfoStorage : CacheableItemDataSource<RemInfoData>
	{
		private readonly QuaritroUserModel _user;
		private readonly IAsyncCache _cache;

		/// <summary>
		/// The base loader returns a new, empty RemInfoData, so the state starts either from the
		/// cache or empty; the dates in it change only through GetNewItems.
		/// </summary>
		public RemInfoStorage(QuaritroUserModel user, IAsyncCache cache) : base(cache, user, (a, m) => Task.FromResult(new RemInfoData()), LoadableData.ForeverValidity, false)
		{
			_user = user;
			_cache = cache;
		}

		public override Task Load(ApiRequestMode mode = ApiRequestMode.WhenFailedIfNoCache)
		{
			// Once Data holds a value, the base load is skipped, so a later Load doesn't replace
			// the in-memory state.
			if (Data != null) return Task.CompletedTask;
			return base.Load(mode);
		}

		public async Task<List<TalvoTorWebModelsRecentRemoveItemInfoModel>> GetNewItems()
		{
			var state = await Get().ConfigureAwait(false);
			var request = new GetRemoveInfoRequest(state.Updated);
			var items = await _user.Execute(request).ConfigureAwait(false);
			// An empty result leaves the state alone and skips the cache write.
			if (items.Count > 0)
			{
				// These start at DateTime.MinValue so any item date beats them, and they only
				// replace the stored value if they are later. Example: Trans stored as 10:00,
				// items at 09:00 and 11:00, so lastTrans becomes 11:00 and Trans becomes 11:00.
				var lastTrans = DateTime.MinValue;
				var lastInvoice = DateTime.MinValue;
				foreach (var item in items)
				{
					if (item.IsMatch(TalvoTor.Api.Core.MsgRemType.Invoices))
						if (item.DateLast > lastInvoice)
							lastInvoice = item.DateLast;

					if (item.IsMatch(TalvoTor.Api.Core.MsgRemType.Trans))
						if (item.DateLast > lastTrans)
							lastTrans = item.DateLast;

					if (item.IsMatch(TalvoTor.Api.Core.MsgRemType.Messages))
					{
						// A correspondent seen for the first time is added; a known one only moves
						// to a later date.
						if (state.Messages.TryGetValue(item.CorrWmid, out var dt))
						{
							if (item.DateLast > dt)
								state.Messages[item.CorrWmid] = item.DateLast;
						}
						else
						{
							state.Messages[item.CorrWmid] = item.DateLast;
						}
					}
				}

				// Max can't throw on an empty list here because the list was checked to hold at
				// least one item.
				var maxUpdated = items.Max(x => x.Updated);
				if (maxUpdated > state.Updated)
					state.Updated = maxUpdated;

				if (lastTrans > state.Trans)
					state.Trans = lastTrans;

				if (lastInvoice > state.Invoices)
					state.Invoices = lastInvoice;

				AddToCache(state);
			}

			return items;
		}
	}
}
