/*
 * Keeps a per-user in-memory copy of notification history, split into parts, in front of the
 * remote notifications API, and mirrors it into an async cache under one fixed key. Most public
 * operations first load the parts from the cache once, then call the server, then update the local
 * parts so later reads can be answered locally. Part lookups, merges and unions take _partsLock.
 * After each change a thread-pool work item writes a cloned snapshot back to the cache. History
 * paging serves what a local part holds and requests only the remainder from the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Tracking;
using TalvoTor.Api.Core.Notifications;
using TalvoTor.Api.Requests.Notifications;
using Notifications_UpdateTimesCache = Api.Core.UpdateTimes;

namespace TelleTix.Core.Notifications
{
	public class NotificationsMemoryCachedSource : INotificationsHistorySource
	{
		private readonly QuaritroUserModel _user;
		private NotificationsHistoryParts _parts;
		private readonly IAsyncCache _cache;

		private readonly object _partsLock = new object();

		public NotificationsMemoryCachedSource(IAsyncCache cache, QuaritroUserModel user)
		{
			this._cache = cache;
			this._user = user;
		}

		/// <summary>
		/// Loads the parts only on first use. If the cache returns null, it starts from an empty
		/// set of parts instead of failing.
		/// </summary>
		private async Task InitPartsIfNeeded()
		{
			if (this._parts == null)
			{
				var result = await this._cache.Get<NotificationsHistoryParts>(GetKey()).ConfigureAwait(false);
				lock (this._partsLock)
				{
					this._parts = result == null ? new NotificationsHistoryParts() : result.Item;
				}
			}
		}

		private static string GetKey()
		{
			return "NotificationsMemoryCachedSourceKey";
		}

		/// <summary>
		/// The parts are cloned under the lock so the cached copy is a snapshot that later merges
		/// cannot change. It is stored with a TimeSpan.MaxValue lifetime. Errors are reported to
		/// Tracker instead of thrown, because this runs as a queued work item with no caller to
		/// receive them.
		/// </summary>
		private async Task SaveToCache()
		{
			try
			{
				NotificationsHistoryParts parts;
				lock (this._partsLock)
				{
					parts = this._parts.Clone();
				}
				await this._cache.Add(
					GetKey(), 
						new CachedItem<NotificationsHistoryParts>(parts, TimeSpan.MaxValue)).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				Tracker.Report(ex);
			}
		}

		public async Task<List<TalvoTorWebModelsNotificationsNotificationModel>> GetNew(long newest, int count)
		{
			await this.InitPartsIfNeeded().ConfigureAwait(false);

			var result = await this._user.Execute(
				new GetNewNotificationsRequest(newest, count)).ConfigureAwait(false);

			if (result.Any())
			{
				NotificationsHistoryPart part;
				lock (_partsLock) {
					// The new items continue the part whose MaxId equals newest. For example, with
					// newest 500, items 501 to 510 merge into the part ending at 500. If no part
					// matches, AddToPart creates a new one.
					part = this._parts.Parts.FirstOrDefault(x => x.MaxId == newest);
				}
				this.AddToPart(part, result);
			}

			return result;
		}

		/// <summary>
		/// The merge, the insertion of a new part and UnionIfPossible all happen in one lock, so
		/// joining overlapping parts sees a consistent list. The cache save is queued only after
		/// the lock is released.
		/// </summary>
		private void AddToPart(NotificationsHistoryPart part, List<TalvoTorWebModelsNotificationsNotificationModel> result)
		{
			bool newPart = false;
			if (part == null)
			{
				part = new NotificationsHistoryPart();
				newPart = true;
			}

			lock (this._partsLock)
			{
				part.Merge(result);

				if (newPart)
				{
					this._parts.Parts.Add(part);
				}

				this._parts.UnionIfPossible();
			}

			ThreadPool.QueueUserWorkItem(async s => await this.SaveToCache().ConfigureAwait(false));
		}

		public async Task<List<TalvoTorWebModelsNotificationsNotificationModel>> GetLocalStoredRecent(int maxCount)
		{
			await this.InitPartsIfNeeded().ConfigureAwait(false);

			NotificationsHistoryPart part;
			lock (this._partsLock)
			{
				// Only the last part in the list is read. The call returns up to maxCount items
				// with the highest keys, highest first, or an empty list when there are no parts.
				part = this._parts.Parts.LastOrDefault();
			}

			var result = new List<TalvoTorWebModelsNotificationsNotificationModel>();
			if (part != null)
			{
				result.AddRange(
					part.Items.OrderByDescending(x => x.Key).Take(maxCount).Select(x => x.Value));
			}

			return result;
		}

		public async Task MarkAllRead(long id)
		{
			await this.InitPartsIfNeeded().ConfigureAwait(false);

			// The server call comes first; if it throws, local flags and the cache are left
			// unchanged.
			await this._user.Execute(new MarkAsReadAllBeforeRequest(id)).ConfigureAwait(false);

			// отметим на сайте и в памяти
			Notifications_UpdateTimesCache.SetTime(300);
			// Errors while clearing IsNew are logged, so the counter reset and the save still run.
			try
			{
				foreach (var part in this._parts.Parts)
				{
					foreach (var pair in part.Items.Where(x => x.Value.Id <= id && x.Value.IsNew))
					{
						pair.Value.IsNew = false;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Exception(this, ex);
			}

			this._user.Notifications.Reset(110);
			ThreadPool.QueueUserWorkItem(async s => await this.SaveToCache().ConfigureAwait(false));
		}

		public async Task MarkRead(long[] ids)
		{
			await this.InitPartsIfNeeded().ConfigureAwait(false);

			await this._user.Execute(new MarkAsReadByIdsRequest(ids)).ConfigureAwait(false);

			Notifications_UpdateTimesCache.SetTime(300);

			var changed = false;

			foreach (var part in this._parts.Parts)
			{
				foreach (var pair in part.Items.Where(x => ids.Contains(x.Key)))
				{
					pair.Value.IsNew = false;
					changed = true;
				}
			}

			// The counter is reset only when at least one local item was actually changed, but the
			// save is queued either way.
			if (changed)
			{
				this._user.Notifications.Reset(110, 1);
			}

			ThreadPool.QueueUserWorkItem(async s => await this.SaveToCache().ConfigureAwait(false));
		}

		public async Task Delete(long id)
		{
			await this.InitPartsIfNeeded().ConfigureAwait(false);

			await this._user.Execute(new DeleteAllBeforeRequest(id)).ConfigureAwait(false);

			Notifications_UpdateTimesCache.SetTime(300);
			foreach (var part in this._parts.Parts)
			{
				// Keys are copied into a list first, so removing them does not alter the sequence
				// being enumerated.
				var keys = part.Items.Where(x => x.Key <= id).Select(x => x.Key).ToList();
				foreach (var key in keys)
				{
					part.Items.Remove(key);
				}
			}

			// Removals can leave parts that can now be joined, so a union is attempted.
			lock (this._partsLock)
			{
				this._parts.UnionIfPossible();
			}
			this._user.Notifications.Reset(110);
			ThreadPool.QueueUserWorkItem(async s => await this.SaveToCache().ConfigureAwait(false));
		}

		public async Task Delete(long[] ids)
		{
			await this.InitPartsIfNeeded().ConfigureAwait(false);

			await this._user.Execute(new DeleteByIdsRequest(ids)).ConfigureAwait(false);

			Notifications_UpdateTimesCache.SetTime(300);
			var changed = false;
			foreach (var part in this._parts.Parts)
			{
				foreach (var id in ids)
				{
					if (part.Items.Remove(id))
					{
						changed = true;
					}
				}
			}

			if (changed)
			{
				this._user.Notifications.Reset(110, 1);
			}

			lock (this._partsLock)
			{
				this._parts.UnionIfPossible();
			}
			ThreadPool.QueueUserWorkItem(async s => await this.SaveToCache().ConfigureAwait(false));
		}

		public async Task<List<TalvoTorWebModelsNotificationsNotificationModel>> GetHistory(long oldest, int count)
		{
			await this.InitPartsIfNeeded().ConfigureAwait(false);

			var result = new List<TalvoTorWebModelsNotificationsNotificationModel>();
			NotificationsHistoryPart part;
			lock (_partsLock)
			{
				// Looks for the part holding oldest and takes its items with smaller keys, highest
				// first. For example, with oldest 100 and count 20, a part holding 85 to 99 gives
				// 15 items. count then becomes 5 and oldest becomes 85, so the server is asked for
				// 5 items before 85.
				part = this._parts.Parts.FirstOrDefault(x => x.Contains(oldest)); 
			}

			if (part != null)
			{
				result.AddRange(part.Items
					.OrderByDescending(x => x.Key)
					.Where(x => x.Key < oldest)
					.Take(Math.Min(part.Items.Count, count))
					.Select(x => x.Value));

				if (result.Any())
				{
					count -= result.Count;
					oldest = result.Min(x => x.Id);
				}
			}

			if (count > 0)
			{
				var data = await this._user.Execute(new GetNotificationsRequest(oldest, count, 0)).ConfigureAwait(false);
				if (data.Any())
				{
					// Fetched items are merged into the same part they extend, or into a new part
					// when none was found.
					this.AddToPart(part, data);
					result.AddRange(data);
				}
			}

			return result;
		}

		public Task<TalvoTorWebModelsNotificationsNotificationModel> GetById(long id)
		{
			// Goes straight to the server without loading the parts or touching them.
			return this._user.Execute(new GetNotificationByIdRequest(id));
		}

		public async Task PushAnswer(long id)
		{
			await this.InitPartsIfNeeded().ConfigureAwait(false);

			await this._user.Execute(new PushAnswerRequest(id));

			//  установим во всех частях
			foreach (var part in this._parts.Parts)
			{
				// Every local item up to id is marked read, and only the answered item itself
				// loses CanSendToSite.
				foreach (var keyPair in part.Items.Where(x => x.Value.Id <= id))
				{
					if (keyPair.Value.Id == id)
					{
						keyPair.Value.CanSendToSite = false;
					}

					if (keyPair.Value.IsNew)
					{
						keyPair.Value.IsNew = false;
					}
				}
			}

			Notifications_UpdateTimesCache.SetTime(300);
			this._user.Notifications.Reset(110);
			ThreadPool.QueueUserWorkItem(async s => await this.SaveToCache().ConfigureAwait(false));
		}
	}
}
