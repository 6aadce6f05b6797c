using TelleTix.Pages;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A text shown on its own page so the user can select and copy parts of it.
	/// </summary>
	[RegisterViewAttribite(typeof(TextSelectionPage))]
	public class TextSelectionViewModel : DataViewModelBase
	{
		private string _source;

		public string Source
		{
			get => _source;
			set => SetProperty(ref _source, value);
		}
	}
}
