using Xamarin.Forms;

namespace App.Core.Controls
{
	/// <summary>
	/// A horizontal stack built from its children in the order given.
	/// </summary>
	public class HorizontalStack : StackLayout
	{
		public HorizontalStack(params View[] children)
		{
			Orientation = StackOrientation.Horizontal;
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
