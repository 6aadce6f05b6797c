using System.Collections.Generic;
using DynamicData;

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
	}
}
