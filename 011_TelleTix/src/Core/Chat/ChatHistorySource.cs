/*
 * Keeps one chat's history in a DynamicData SourceCache whose keys come from the backend item type
 * T. Items arrive from InitFromCache, InitFromApi, LoadHistory (older pages) and
 * StartLoadingNewItems (newer ones). All except InitFromCache pass through AddItems, and every
 * path adds through AddImpl. OnItemsAdded then updates the shared bookkeeping: the newest item per
 * SystemId in _maxItems, the oldest item used for paging, and _maxLoadedId. MarkReadIfNeeded
 * compares _maxItems with _maxReadItems to build viewed records. Locks on _maxItems and _state
 * guard those dictionaries and the loading flag against concurrent loaders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core.Exceptions;
using DynamicData;
using DynamicData.Kernel;
using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.Core.Chat
{
	public abstract class ChatHistorySource<T> : ObservableObject, IChatHistorySource
	{
		public event EventHandler<HistoryAddedEA> OnAdded;
		/// <summary>
		/// For each SystemId whose newest stamp is above the last marked stamp, or has none, this
		/// stores that stamp and returns one viewed record. For example, with _maxItems {5: stamp
		/// 10} and _maxReadItems {5: 8}, it returns one record with stamp 10, and a second call
		/// returns nothing. ToArray runs inside the lock, so the writes in the lambda also happen
		/// under it.
		/// </summary>
		public virtual TalvoTorWebModelsRecentViewedItem[] MarkReadIfNeeded()
		{
			lock (_maxItems)
			{
				if (_maxItems.Count > 0)
				{
					return _maxItems.Select(x =>
					{
						if (!_maxReadItems.TryGetValue(x.Key, out var l) || x.Value.Stamp > l)
						{
							_maxReadItems[x.Key] = x.Value.Stamp;
							// NOTE: this is not awaited, so readed status will be changed if request failed.
							return new TalvoTorWebModelsRecentViewedItem(x.Value.Stamp, x.Value.SystemId, _viewedType);
						}

						return null;
					}).Where(x => x != null).ToArray();
				}

				return Array.Empty<TalvoTorWebModelsRecentViewedItem>();
			}
		}

		protected readonly string Wmid;
		/// <summary>
		/// Newest item per SystemId, judged by Stamp; it is accessed only while locked on itself.
		/// </summary>
		private readonly Dictionary<long, ChatHistoryItem> _maxItems = new Dictionary<long, ChatHistoryItem>(3);
		/// <summary>
		/// Last stamp reported as read per SystemId; it is touched only under the _maxItems lock.
		/// </summary>
		private readonly Dictionary<long, long> _maxReadItems = new Dictionary<long, long>(3);
		private DateTime? _lastIncomeItemDate;
		private DateTime? _oldestItemDate;
		private bool _dataInitiated;
		private readonly SourceState _state;

		public void Add(ChatHistoryItem item)
		{
			AddImpl(new List<ChatHistoryItem> { item });
		}

		protected void SendAdded(HistoryAddedEA a)
		{
			OnAdded?.Invoke(this, a);
		}

		protected ChatHistorySource(QuaritroUserModel user, string wmid, IChatHistoryCache<T> cache, short viewedType)
		{
			Wmid = wmid;
			_cache = cache;
			_viewedType = viewedType;
			_state = new SourceState();
			// The cache key maps each item through GetItem to the key of T.
			Items = new SourceCache<ChatHistoryItem, long>(GetKey);
		}

		public DateTime? LastIncomeItemDate
		{
			get => _lastIncomeItemDate;
			set => SetProperty(ref _lastIncomeItemDate, value);
		}

		public DateTime? OldestItemDate
		{
			get => _oldestItemDate;
			set => SetProperty(ref _oldestItemDate, value);
		}

		public bool DataInitiated
		{
			get => _dataInitiated;
			set => SetProperty(ref _dataInitiated, value);
		}

		public SourceCache<ChatHistoryItem, long> Items { get; }

		protected long GetKey(ChatHistoryItem item)
		{
			return GetKey(GetItem(item));
		}

		protected abstract T GetItem(ChatHistoryItem item);

		protected abstract long GetKey(T item);

		protected abstract bool ItemEquals(ChatHistoryItem a, ChatHistoryItem b);

		protected abstract ChatHistoryItem Convert(T item);

		/// <summary>
		/// PushedId only ever rises. The new-items loop keeps fetching until _maxLoadedId reaches
		/// it, and the default of 0 simply triggers one load.
		/// </summary>
		public Task OnNewItem(long id = 0)
		{
			lock (_state)
			{
				if (_state.PushedId < id)
				{
					_state.PushedId = id;
				}
			}
			return LoadNewItems();
		}

		public virtual async Task InitFromCache()
		{
			var items = (await _cache.GetLocalStoredRecent(HistoryItemsCount).ConfigureAwait(false))
				.Select(Convert).ToList();
			if (items.Count > 0)
			{
				AddImpl(items);
				OnItemsAdded(items);
			}

			DataInitiated = true;
		}

		/// <summary>
		/// Pages backward in steps of 50 from the oldest item of the previous page, for at most 10
		/// requests. It stops on a short page or once 50 user-visible items are gathered; three
		/// pages with 20 visible items each stop at 60. `loaded` is set in finally, so waiters are
		/// released even if a fetch throws. Results are applied only after `allLoaded` completes,
		/// and then with reset.
		/// </summary>
		public async Task InitFromApi(TaskCompletionSource<bool> loaded, TaskCompletionSource<bool> allLoaded)
		{
			var result = new List<ChatHistoryItem>(HistoryItemsCount);
			try
			{
				int i = 0;
				int visible = 0;
				var oldest = default(T);
				while (i < MaxApiForceReload)
				{
					var items = await GetHistory(oldest, HistoryItemsCount).ConfigureAwait(false);
					visible += items.Count(x => x.IsUserVisible);
					result.AddRange(items);

					if (items.Count < HistoryItemsCount || visible >= HistoryItemsCount)
					{
						break;
					}

					oldest = GetItem(items.OrderBy(x => x.UpdateDate).FirstOrDefault());
					i++;
				}

				// Fewer than 50 items in total means the server has nothing older.
				if (result.Count < HistoryItemsCount)
				{
					_fullHistoryLoaded = true;
					OldestItemDate = DateTime.MinValue;
				}
			}
			finally
			{
				loaded.SetResult(true);
			}

			await allLoaded.Task.ConfigureAwait(false);
			AddItems(result, true);
			DataInitiated = true;
		}

		/// <summary>
		/// True when no newest item is recorded for the SystemId or the stamp is greater.
		/// </summary>
		private bool IsNewerThanLoaded(ChatHistoryItem item)
		{
			lock (_maxItems)
			{
				return !_maxItems.TryGetValue(item.SystemId, out var cmp) || item.Stamp > cmp.Stamp;
			}
		}

		public virtual Task LoadNewItems()
		{
			// Runs on the thread pool; overlapping calls collapse because of the IsNewItemsLoading
			// flag.
			return Task.Run(StartLoadingNewItems);
		}

		public async Task LoadHistory(TaskCompletionSource<bool> loaded, TaskCompletionSource<bool> allLoaded)
		{
			// Older pages are requested relative to _oldestItem, so there must already be items,
			// and full history must not be loaded yet.
			if (!CanLoadHistory())
			{
				loaded.SetResult(true);
				return;
			}

			List<ChatHistoryItem> items;
			try
			{
				items = await GetHistory(GetItem(_oldestItem), HistoryItemsCount).ConfigureAwait(false);
			}
			finally
			{
				loaded.SetResult(true);
			}

			await allLoaded.Task.ConfigureAwait(false);
			AddItems(items);
		}

		private bool CanLoadHistory()
		{
			return Items.Count > 0 && !_fullHistoryLoaded;
		}

		private async Task<List<ChatHistoryItem>> GetHistory(T oldest, int count)
		{
			var history = await _cache.GetHistory(oldest, count).ConfigureAwait(false);
			// A page shorter than requested marks the history as fully loaded.
			if (history.Count < count)
			{
				_fullHistoryLoaded = true;
				OldestItemDate = DateTime.MinValue;
			}

			return history.Select(Convert).ToList();
		}

		private bool _fullHistoryLoaded;
		private const int HistoryItemsCount = 50;
		private const int MaxApiForceReload = 10;
		protected long LastReadStamp;

		private async Task StartLoadingNewItems()
		{
			long maxLoaded;
			lock (_state)
			{
				if (_state.IsNewItemsLoading)
				{
					// A concurrent caller leaves at once; its raised PushedId is still seen by the
					// running loop's condition.
					return;
				}

				_state.IsNewItemsLoading = true;
			}
			try
			{
				try
				{
					do
					{
						T[] known;
						lock (_maxItems)
						{
							// Takes a snapshot of the known newest items under the lock, so GetNew
							// is awaited without holding it.
							known = _maxItems.Values.Select(x => GetItem(x)).ToArray();
						}
						var items = await _cache.GetNew(
							known
						).ConfigureAwait(false);

						if (items.Count == 0)
						{
							// An empty batch ends the loop even if PushedId was not reached.
							return;
						}
						AddItems(items.Select(Convert).ToList(), false);
						lock (_state)
						{
							maxLoaded = _maxLoadedId;
						}
					}
					while (maxLoaded < _state.PushedId);
				}
				catch (ApiCallException)
				{
					// ApiCallException reaches the caller; any other exception ends the loop
					// quietly. Either way, finally clears the flag.
					throw;
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				lock (_state)
				{
					_state.IsNewItemsLoading = false;
				}
			}
		}

		public long MaxLoadedId => _maxLoadedId;

		public void Remove(int id)
		{
			Items.RemoveKey(id);
		}

		/// <summary>
		/// Removal and insert happen in one Edit, so subscribers get a single changeset. _maxItems
		/// is not updated here.
		/// </summary>
		public void Replace(int id, ChatHistoryItem item)
		{
			Items.Edit(x =>
			{

				x.RemoveKey(id);
				x.AddOrUpdate(item);
			});
			SendAdded(new HistoryAddedEA { Items = new List<ChatHistoryItem> { item } });
		}

		/// <summary>
		/// A batch containing a reset signal wipes the state and is taken whole. Otherwise, items
		/// with an existing key that ItemEquals considers equal are dropped, and `has` records that
		/// the batch overlapped the list.
		/// </summary>
		private void AddItems(List<ChatHistoryItem> items, bool reset = false)
		{
			if (items.Count > 0)
			{
				if (items.Any(x => x.IsResetSignal))
				{
					ResetState();
					AddImpl(items);
					OnItemsAdded(items);
				}
				else
				{
					bool has = false;
					var toAdd = new List<ChatHistoryItem>();
					foreach (var item in items)
					{
						var key = GetKey(item);
						var found = Items.Lookup(key);
						if (found.HasValue)
						{
							has = true;
							// replace new incoming hidden item with old one already present in the list
							if (!ItemEquals(found.Value, item))
							{
								toAdd.Add(item);
							}
						}
						else
						{
							toAdd.Add(item);
						}

						// An edit message replaces its target, taken from this batch first and
						// then from Items. This happens only when the target's EditId is older
						// than the edit's message id, and the merged item from GetEdited takes the
						// target's place.
						if (item.EditedId > 0)
						{
							Optional<ChatHistoryItem> edited;
							var ee = toAdd.FirstOrDefault(x => x.Message?.Id == item.EditedId);
							if (ee == null)
							{
								edited = Items.Lookup(item.EditedId);
							}
							else
							{
								edited = ee;
							}

							if (edited.HasValue && edited.Value.EditId < item.Message.Id)
							{
								toAdd.Remove(edited.Value);
								toAdd.Add(edited.Value.GetEdited(item));
							}
						}
					}

					// On a reset with no overlap, the whole list is replaced by the fetched batch.
					if (reset && !has)
					{
						ResetState();
						toAdd = items;
					}
					else if (reset)
					{
						// On a reload that overlaps the list, only items newer than the recorded
						// maximum per chat, and changed ones already listed, are applied; only the
						// newer ones are reported.
						toAdd = toAdd.Where(x => IsNewerThanLoaded(x) || Items.Lookup(GetKey(x)).HasValue).ToList();
						// in this case we don't need to show already exist items
						items = items.Where(x => IsNewerThanLoaded(x)).ToList();
					}

					// OnItemsAdded receives `items`, not `toAdd`, so hidden and unchanged items
					// still move the bookkeeping.
					AddImpl(toAdd);
					if (items.Count > 0)
					{
						OnItemsAdded(items);
					}
				}
			}
		}

		protected virtual void AddImpl(List<ChatHistoryItem> items)
		{
			// we need to add only user visible elements and replace old items
			var visible = items.Where(x => x.IsUserVisible).ToList();
			if (visible.Count > 0)
			{
				Items.AddOrUpdate(visible);
				SendAdded(new HistoryAddedEA { Items = visible });
			}
		}

		public async Task Clear()
		{
			// If clearing the cache throws, the in-memory state is left intact.
			await _cache.Clear().ConfigureAwait(false);
			ResetState();
		}

		private void ResetState()
		{
			lock (_maxItems)
			{
				_maxItems.Clear();
			}
			_maxLoadedId = 0;
			_oldestItem = null;
			Items.Clear();
		}

		private ChatHistoryItem _oldestItem;
		private long _maxLoadedId;
		private readonly IChatHistoryCache<T> _cache;
		private readonly short _viewedType;

		/// <summary>
		/// Callers pass only non-empty lists, because First and Max throw on an empty one. Per
		/// SystemId it keeps the highest stamp: stamps 3 and 9 against a recorded 5 store the item
		/// with 9.
		/// </summary>
		protected virtual void OnItemsAdded(List<ChatHistoryItem> items)
		{
			var toSort = items.OrderBy(x => x.UpdateDate).ToList();
			lock (_maxItems)
			{
				foreach (var pair in toSort.GroupBy(x => x.SystemId))
				{
					var max = pair.OrderBy(x => x.Stamp).Last();
					if (!_maxItems.TryGetValue(pair.Key, out var cmp) || max.Stamp > cmp.Stamp)
					{
						_maxItems[pair.Key] = max;
					}
				}
			}

			if (!_fullHistoryLoaded)
			{
				// set before first loaded item
				var oldest = toSort.First();
				var date = oldest.UpdateDate;
				if (_oldestItem == null || date < _oldestItem.UpdateDate)
				{
					OldestItemDate = date;
					_oldestItem = oldest;
				}
			}

			var maxItems = items.Max(x => GetKey(x));
			if (_maxLoadedId == 0 || maxItems > _maxLoadedId)
			{
				/* comment:
				 * All the rest items for id <= _maxItems are already loaded.
				 * But we still can receive some wmid in messages of old message pages if some user in chat will edit its wmid.
				 * So count of really loaded items != max - min.
				 */
				_maxLoadedId = maxItems;
			}

			DataInitiated = true;
		}
	}
}
