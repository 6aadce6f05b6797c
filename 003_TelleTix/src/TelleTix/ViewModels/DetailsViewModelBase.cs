using TelleTix.Controls.Models.DetailsFields;
using App.Utils;

namespace TelleTix.ViewModels
{
	public abstract class DetailsViewModelBase : DataViewModelBase
	{
		public ObservableCollectionFast<DetailsField> Fields { get; }

		protected DetailsViewModelBase()
		{
			this.Fields = new ObservableCollectionFast<DetailsField>();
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
