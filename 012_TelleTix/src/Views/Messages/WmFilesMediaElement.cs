/*
 * MediaElement subclass with no added members; it behaves as MediaElement.
 */
using Xamarin.CommunityToolkit.UI.Views;

namespace TelleTix.Views.Messages
{
	public class WmFilesMediaElement : MediaElement
	{
	}
}
