using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// The page of the file carousel (CarouselImageListViewModel): like ImagesCarouselViewPage, and
	/// a file with a video preview plays it in place of the image while it is the one shown.
	/// </summary>
	public class CarouselImageListViewPage : ImagesCarouselViewPage
	{
		protected override View CreateItemView()
		{
			var grid = CreateImageItem("ImagePreviewVisible");
			var video = new MediaElement();
			video.SetBinding(MediaElement.SourceProperty, "VideoSource");
			video.SetBinding(IsVisibleProperty, "VideoPreviewVisible");
			grid.Children.Add(video);
			return grid;
		}
	}
}
