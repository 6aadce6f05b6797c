using Xamarin.Forms;

namespace App.Core.Controls
{
	/// <summary>
	/// Lays its children over each other in one cell, later ones on top; callers switch between
	/// them through each child's visibility.
	/// </summary>
	public class MultiContentView : Grid
	{
		public MultiContentView(params View[] children)
		{
			RowSpacing = 0;
			ColumnSpacing = 0;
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
