using Xamarin.Forms;

namespace App.Core.Controls
{
	/// <summary>
	/// A vertical stack built from its children in the order given.
	/// </summary>
	public class VerticalStack : StackLayout
	{
		public VerticalStack(params View[] children)
		{
			Orientation = StackOrientation.Vertical;
			foreach (var child in children)
			{
				Children.Add(child);
			}
		}

		public void Add(View view)
		{
			Children.Add(view);
		}
	}
}
