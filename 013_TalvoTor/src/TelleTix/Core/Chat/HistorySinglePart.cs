/*
 * Keeps history items keyed by id, tracking the earliest and latest item dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelleTix.Core.Chat
{
	public abstract class HistorySinglePart<T>
	{
		protected HistorySinglePart(HistorySinglePart<T> old) : this()
		{
			Merge(old.Items.Values.ToList());
		}

		/// <summary>
		/// The extreme initial values make the first real batch set both bounds.
		/// </summary>
		public DateTime MaxDate { get; set; } = DateTime.MinValue;
		public DateTime MinDate { get; set; } = DateTime.MaxValue;

		protected HistorySinglePart()
		{
			Items = new Dictionary<long, T>();
		}

		public Dictionary<long, T> Items { get; set; }

		public void Merge(List<T> items)
		{
			if (items.Count == 0)
			{
				return;
			}
			var minDate = items.Min(t => GetDate(t));
			var maxDate = items.Max(t => GetDate(t));
			// A batch is cleared away only when both its earliest and latest dates fall outside
			// the current range. Example: a part covering days 1 to 5 is reset by a batch for 7 to
			// 9 but extended to 1 to 8 by a batch for 4 to 8. A batch that spans past both ends
			// also clears the part.
			if (minDate > MaxDate || minDate < MinDate)
			{
				if (maxDate > MaxDate || maxDate < MinDate)
				{
					Items.Clear();
					MaxDate = DateTime.MinValue;
					MinDate = DateTime.MaxValue;
				}
			}
			foreach (var i in items)
			{
				Items[GetKey(i)] = i;
			}

			if (minDate < MinDate)
			{
				MinDate = minDate;
			}
			if (maxDate > MaxDate)
			{
				MaxDate = maxDate;
			}
		}

		protected abstract long GetKey(T item);

		protected abstract DateTime GetDate(T item);
	}
}
