using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A choice of a picker: what it shows, the value it stands for and the words a search finds
	/// it by. Tapping it hands the value to onSelect.
	/// </summary>
	public class PickerListItem : DetailsListItemBase
	{
		private readonly string[] _searchNames;
		private readonly Action<string> _onSelect;

		public PickerListItem(string text, string details, string value, string[] searchNames, ImageSource image, Action<string> onSelect)
		{
			Text = text;
			Details = details;
			Value = value;
			ImagePath = image;
			_searchNames = searchNames ?? new string[0];
			_onSelect = onSelect;
		}

		public string Value { get; }

		/// <summary>
		/// Whether a search name contains the search text; callers pass it upper-cased, as the
		/// names of text are.
		/// </summary>
		public bool IsMatch(string search)
		{
			return _searchNames.Any(x => x != null && x.Contains(search));
		}

		protected override Task Navigate()
		{
			_onSelect?.Invoke(Value);
			return Task.CompletedTask;
		}

		public override bool Equals(object obj)
		{
			return obj is PickerListItem to && Value == to.Value && base.Equals(to);
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}
}
