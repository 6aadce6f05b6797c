/*
 * Builds a tile with a two-line title in a 110-unit frame, plus an image and a notification badge
 * from TileTemplate's factory methods. All three overlap in one star cell.
 */
using App.Core.Controls;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public class TelleTixTileTitleOnlyTemplate : TileTemplate
	{
		public TelleTixTileTitleOnlyTemplate()
		{
			var image = CreateImage();
			var title = CreateTitleLabel(2);

			var badge = CreateNotificationBagde();

			var titleDetailsStack = new VerticalStack(title);
			var frame = CreateFrame(110, titleDetailsStack);

			var grid = new Grid();
			grid.RowDefinitions.Add( new RowDefinition(){ Height = GridLength.Star});
			grid.ColumnDefinitions.Add( new ColumnDefinition(){ Width = GridLength.Star});
			// Children added later draw on top, so the badge stays visible above the image and
			// frame.
			grid.Children.Add(frame);
			grid.Children.Add(image);
			grid.Children.Add(badge);

			Content = grid;
		}

	}
}
