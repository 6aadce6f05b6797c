/*
 * Declares the correspondents list page, choosing the avatar two-row template selector for items
 * and CorrGroupHeaderCell for group headers.
 */
using System.Collections.Generic;
using System.Reactive.Linq;
using TelleTix.Cells;
using Resx;
using TelleTix.Services;
using TelleTix.Models;
using TelleTix.Core;
using DynamicData;
using BarcodeScanner.Mobile.XamarinForms;
using TelleTix.Views.Correspondents;
using App.Core;

namespace TelleTix.Pages.Correspondents
{
	public class List : ListPage<TelleTixAvatarTwoRowTemplateSelector, DataTemplate<CorrGroupHeaderCell>>
	{
		public List()
		{
		}
	}
}
