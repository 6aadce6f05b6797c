/*
 * Plain data holders for popups: picker settings with an optional search box, a filter list with
 * an OK callback, and an alert made of text and command buttons.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using TelleTix.Core;
using TelleTix.ViewModels;

namespace App.Core.Popup
{
	public class PickerSettings
	{
		public string Title { get; set; }
		public bool SearchVisible { get; set; }
		public List<PickerListItem> Items { get; set; }
	}

	public class FilterModel
	{
		public string Title { get; set; }
		public List<FilterItem> Items { get; set; }
		/// <summary>
		/// Invoked with the filter items; the popup code that calls it is not part of these types.
		/// </summary>
		public System.Action<List<FilterItem>> OnOk { get; set; }
	}

	/// <summary>
	/// Only Text and Selected raise change notifications through SetProperty, so bound views update
	/// on those two; Value and Group are plain properties.
	/// </summary>
	public class FilterItem : ObservableObject
	{
		private string text;
		private bool selected;
		public string Text { get => text; set => SetProperty(ref text, value, nameof(Text)); }
		public bool Selected { get => selected; set => SetProperty(ref selected, value, nameof(Selected)); }
		public string Value { get; set; }
		public string Group { get; set; }
	}

	public class AlertButton
	{
		public string Text { get; set; }
		public Command Command { get; set; }
	}

	public class AlertViewModel
	{
		public string Text { get; set; }
		public AlertButton[] Buttons { get; set; }
	}

}
