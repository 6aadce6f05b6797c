namespace TelleTix.Pages
{
	/// <summary>
	/// The page of an ImageViewModel: the image preview that can be zoomed and moved by touch,
	/// which the Market views hold as UwpImageListViewPage.
	/// </summary>
	public class ImageViewPage : Views.Market.UwpImageListViewPage
	{
	}
}
