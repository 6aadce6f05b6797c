/*
 * Cached image, vertically centred and sized as a square using the shared title view image size.
 */
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public class TitleViewImage : Controls.MyCachedImage
	{
		public TitleViewImage()
		{
			VerticalOptions = LayoutOptions.Center;
            HeightRequest = GuiHelper.Styling.TitleViewImageSize;
            WidthRequest = GuiHelper.Styling.TitleViewImageSize;
		}
	}
}
