using Xamarin.Forms;

namespace TelleTix.Controls
{
	/// <summary>
	/// A label whose shown text the platform builds from SourceText, parsing its markup (links,
	/// tags, avatars) into spans.
	/// </summary>
	public class ParseableTextLabel : MyLabel
	{
		public static readonly BindableProperty SourceTextProperty =
			BindableProperty.Create(nameof(SourceText), typeof(FormattedString), typeof(ParseableTextLabel));

		public FormattedString SourceText
		{
			get => (FormattedString)GetValue(SourceTextProperty);
			set => SetValue(SourceTextProperty, value);
		}

		/// <summary>
		/// Raised when the platform lays the text out again (it bumps MaxLines once late images
		/// load), so the cell holding the label re-measures its row.
		/// </summary>
		public event System.Action OnForceUpdateViewSizeEvent;

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			if (propertyName == MaxLinesProperty.PropertyName)
			{
				OnForceUpdateViewSizeEvent?.Invoke();
			}
		}
	}
}
