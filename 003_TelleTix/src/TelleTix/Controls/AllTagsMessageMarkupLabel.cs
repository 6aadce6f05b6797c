using Xamarin.Forms;

namespace TelleTix.Controls
{
	/// <summary>
	/// A message text whose every markup tag is parsed; links are drawn in LinkColor.
	/// </summary>
	public class AllTagsMessageMarkupLabel : ParseableTextLabel
	{
		public Color LinkColor { get; set; }
	}
}
