using Xamarin.Forms;

namespace App.Core.Controls
{
	public enum Orientation
	{
		Vertical,
		Horizontal
	}

	/// <summary>
	/// A stack whose children come from BindableLayout's ItemsSource and ItemTemplate.
	/// </summary>
	public class BindableStack : StackLayout
	{
		public BindableStack(Orientation orientation)
		{
			Orientation = orientation == Controls.Orientation.Horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
			Spacing = 0;
		}

		public BindableStack(bool isHorizontal, double spacing)
			: this(isHorizontal ? Controls.Orientation.Horizontal : Controls.Orientation.Vertical)
		{
			Spacing = spacing;
		}
	}
}
