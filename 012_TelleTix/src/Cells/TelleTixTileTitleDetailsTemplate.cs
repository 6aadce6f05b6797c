/*
 * Builds a tile with a one-line title and a details label inside a 120-unit frame, plus an image
 * and a notification badge, using TileTemplate's factory methods. All three children share the
 * grid's single star cell and overlap.
 */
using App.Core.Controls;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public class TelleTixTileTitleDetailsTemplate : TileTemplate
	{
		public TelleTixTileTitleDetailsTemplate()
		{
			var image = CreateImage();
			var title = CreateTitleLabel(1);
			var detail = CreateDetailLabel();
			var badge = CreateNotificationBagde();

			var titleDetailsStack = new VerticalStack(title, detail);
			var frame = CreateFrame( 120, titleDetailsStack);

			var grid = new Grid();
			grid.HorizontalOptions = LayoutOptions.Fill;
			grid.VerticalOptions = LayoutOptions.Fill;
			grid.RowDefinitions.Add( new RowDefinition(){ Height = GridLength.Star});
			grid.ColumnDefinitions.Add( new ColumnDefinition(){ Width = GridLength.Star});
			// Later children draw on top, so the image covers the frame and the badge sits above
			// both.
			grid.Children.Add(frame);
			grid.Children.Add(image);
			grid.Children.Add(badge);

			Content = grid;
		}
	}
}
