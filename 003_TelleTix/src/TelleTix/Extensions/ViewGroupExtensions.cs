/*
 * Lazily walks an Android view tree depth-first and yields every descendant of type T, with each
 * parent yielded before its own children.
 */
using System.Collections.Generic;
using Android.Views;

namespace TelleTix.Extensions
{
	static class ViewGroupExtensions
	{
		internal static IEnumerable<T> GetChildrenOfType<T>(this ViewGroup self) where T: Android.Views.View
		{
			for (int i = 0; i < self.ChildCount; i++)
			{
				var child = self.GetChildAt(i);

				if (child is T oT)
					yield return oT;

				if (child is ViewGroup viewGroup)
				{
					foreach (var descendent in viewGroup.GetChildrenOfType<T>())
						yield return descendent;
				}

			}
		}
    
    }
}
