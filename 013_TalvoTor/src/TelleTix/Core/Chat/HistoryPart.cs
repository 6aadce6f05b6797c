/*
 * Keeps a slice of history keyed by id, with lazily cached lowest and highest ids. Parts whose id
 * ranges touch can be found and merged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelleTix.Core.Chat
{
	public abstract class HistoryPart<T>
	{
		protected HistoryPart(HistoryPart<T> old)
		{
			// -1 marks "not computed", so the copy rebuilds the min and max from the copied keys.
			_maxId = -1;
			_minId = -1;
			Items = new Dictionary<long, T>(old.Items);
		}

		protected HistoryPart()
		{
			_maxId = -1;
			_minId = -1;
			Items = new Dictionary<long, T>();
		}

		public Dictionary<long, T> Items { get; set; }

		private long _maxId;
		public long MaxId
		{
			get
			{
				// Computed from the keys on first read. An empty Items throws here.
				if (_maxId == -1)
				{
					_maxId = Items.Keys.Max();
				}
				return _maxId;
			}
			set { _maxId = value; }
		}

		private long _minId;
		public long MinId
		{
			get
			{
				if (_minId == -1)
				{
					_minId = Items.Keys.Min();
				}
				return _minId;
			}
			set { _minId = value; }
		}

		/// <summary>
		/// Items with an existing key replace the stored one. An empty list throws at Min. Example:
		/// a part holding 10..20 merged with [18, 25] gets the range 10..25.
		/// </summary>
		public void Merge(List<T> items)
		{
			foreach (var i in items)
			{
				Items[GetKey(i)] = i;
			}

			var minId = items.Min(x => GetKey(x));
			var maxId = items.Max(x => GetKey(x));
			MinId = Math.Min(MinId, minId);
			MaxId = Math.Max(MaxId, maxId);
		}

		public bool Contains(long id)
		{
			// Range test only; gaps inside the range still count as contained.
			return MinId <= id && id <= MaxId;
		}

		public bool CanBeMerged(HistoryPart<T> p)
		{
			// Overlap of the two id ranges in either direction, excluding the part itself.
			return (this != p) && (Contains(p.MinId) || Contains(p.MaxId) || p.Contains(MaxId) || p.Contains(MinId));
		}

		protected abstract long GetKey(T item);
	}
}
