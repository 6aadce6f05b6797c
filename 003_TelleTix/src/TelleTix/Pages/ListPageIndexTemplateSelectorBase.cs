/*
 * Finds where an item sits in a list view and how many items are counted around it, for use by
 * template selectors. GetIndex searches the groups when the items source is a sequence of Group,
 * and the flat list otherwise. A container that is not a list view, a source that is not an IList,
 * an item that is not found, or any thrown exception all give (-1, -1).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	public abstract class ListPageIndexTemplateSelectorBase : DataTemplateSelector
	{
		protected static (int index, int count) GetIndexInList(object item, ItemsView<Cell> cont)
		{
			if (!(cont.ItemsSource is IList list))
			{
				return (-1, -1);
			}

			var count = list.Count;
			var idx = list.IndexOf(item);
			return (idx, count);
		}

		protected static (int index, int count) GetIndexInGroup(IEnumerable<Group> groups, object i)
		{
			foreach (var group in groups)
			{
				var index = group.IndexOf(i as ListItemBase);
				if (index >= 0)
				{
					// The count is the size of the first group that holds the item, not the size
					// of the whole list.
					return (index, group.Count);
				}
			}

			return (-1, -1);
		}

		protected static (int index, int count) GetIndex(object item, BindableObject container)
		{
			try
			{
				if (!(container is ItemsView<Cell> cont))
				{
					// we can only deal with list views
					return (-1, -1);
				}

				// Groups are checked before the flat IList case, so a source that is both is
				// treated as grouped.
				if (cont.ItemsSource is IEnumerable<Group> groups)
				{
					return GetIndexInGroup(groups, item);
				}
				return GetIndexInList(item, cont);
			}
			catch (Exception)
			{
			}

			return (-1, -1);
		}
	}
}
