// Stand-in for the Add(view[, column, row]) layout helpers that the parts call on Xamarin.Forms
// grids and stacks, which the served Xamarin.Forms 5 package does not have: each puts the view
// into the layout's children.
namespace Xamarin.Forms
{
	public static class LayoutAddExtensions
	{
		/// <summary>
		/// Puts the view in the grid cell at column and row (the first cell when left out).
		/// </summary>
		public static void Add(this Grid grid, View view, int column = 0, int row = 0)
		{
			grid.Children.Add(view, column, row);
		}

		public static void Add(this Layout<View> layout, View view)
		{
			layout.Children.Add(view);
		}
	}
}
