using TelleTix.Controls.Models.DetailsFields;
using System.Collections.Generic;
using App.Utils;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	public abstract class DetailsViewModelBase : DataViewModelBase
	{
		public ObservableCollectionFast<DetailsField> Fields { get; }

		/// <summary>
		/// Loads the data again.
		/// </summary>
		public Command RefreshCommand { get; }

		private readonly List<DetailsField> _headerFields = new List<DetailsField>();

		protected DetailsViewModelBase()
		{
			this.Fields = new ObservableCollectionFast<DetailsField>();
			RefreshCommand = new Command(async () => await DoRefresh().ConfigureAwait(false));
			AllowBackgroundPreload = false;
		}

		/// <summary>
		/// Null or empty values add no field, so detail screens list only values that exist.
		/// </summary>
		protected void AddFieldIfNotEmpty(string label, string value, bool isCopyable = false)
		{
			if (string.IsNullOrEmpty(value))
				return;

			Fields.Add(new DetailsField(label, value, isCopyable));
		}

		/// <summary>
		/// Adds a field to the header: after the header fields already added, before the others.
		/// </summary>
		protected void AddHeaderField(DetailsField f)
		{
			Fields.Insert(_headerFields.Count, f);
			_headerFields.Add(f);
		}

		/// <summary>
		/// Removes the header fields of the last load: a screen that adds them calls it first in
		/// LoadData, so a refresh (its button, or after the screen's own action) shows each once.
		/// </summary>
		protected void ClearHeaderFields()
		{
			foreach (var f in _headerFields)
				Fields.Remove(f);
			_headerFields.Clear();
		}

		/// <summary>
		/// Null, or a field not in the list, is ignored.
		/// </summary>
		protected void RemoveFieldIfAdded(DetailsField f)
		{
			if (f == null)
				return;

			if (Fields.Contains(f))
				Fields.Remove(f);
		}
	}
}
