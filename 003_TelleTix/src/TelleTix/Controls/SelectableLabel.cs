using Xamarin.Forms;

namespace TelleTix.Controls
{
	/// <summary>
	/// A label whose text the user can select and copy; IsSelected asks the platform to select
	/// all of it.
	/// </summary>
	public class SelectableLabel : Label
	{
		public static readonly BindableProperty IsSelectedProperty =
			BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(SelectableLabel), false);

		public bool IsSelected
		{
			get => (bool)GetValue(IsSelectedProperty);
			set => SetValue(IsSelectedProperty, value);
		}
	}
}
