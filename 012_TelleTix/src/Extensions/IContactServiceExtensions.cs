/*
 * Turns the device contact list into picker items, one per distinct phone number of each contact.
 */
using Api.Portable.Core;
using App.Core.Contacts;
using App.Core.Dialogs;
using App.Utils.Extensions;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using ValidationResult = App.Core.Validation.ValidationResult;
using ValidationRule = App.Core.Validation.ValidationRule<string>;
using System.Threading.Tasks;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Extensions;
using Xamarin.Forms;
using Plugin.Media.Abstractions;
using TelleTix.ViewModels;

namespace TelleTix.Extensions
{
	public static class IContactServiceExtensions
	{
		public static async Task<List<PickerListItem>> GetPickerItems(this IContactService cs, Action<string> onSelect)
		{
			var items = await cs.GetContactListAsync().ConfigureAwait(false);
			// A null contact list gives an empty list, not null.
			if (items is { })
			{
				var list = new List<PickerListItem>();
				foreach (var contact in items)
				{
					// Empty numbers are dropped and exact duplicates are merged by ordinary string
					// equality, so "+1 555" and "1555" stay as two items; numbers are cleaned only
					// later, inside ToPickerItem.
					list.AddRange(contact.Numbers.Where(x => !string.IsNullOrEmpty(x))
					                     .Distinct()
					                     .Select(num => contact.ToPickerItem(num, onSelect)));
				}

				return list;
			}

			return new List<PickerListItem>();
		}
    }
}
