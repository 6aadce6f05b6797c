using System;
using System.Collections.Generic;
using DynamicData;
using DynamicData.Aggregation;

namespace TelleTix.Extensions
{
	public static class SourceListExtensions
	{
		/// <summary>
		/// Replaces the list's contents with the items in one edit, so subscribers see one change.
		/// </summary>
		public static void Update<T>(this SourceList<T> list, IEnumerable<T> items)
		{
			list.Edit(x =>
			{
				x.Clear();
				x.AddRange(items);
			});
		}

		/// <summary>
		/// The total of a list of numbers, again on each change.
		/// </summary>
		public static IObservable<int> Sum(this IObservable<IChangeSet<int>> source) => source.Sum(x => x);
	}
}
