/*
 * Single-line, top-aligned label for secondary details in a title view, styled with the shared
 * font and colour settings.
 */
using TelleTix.Converters;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public class TitleViewDetailsLabel : Label
	{
		public TitleViewDetailsLabel()
		{
			LineBreakMode = LineBreakMode.NoWrap;
			FontSize = GuiHelper.Styling.TitleViewDetailsFontSize;
			FontFamily = GuiHelper.Styling.FontFamily;
			TextColor = GuiHelper.Colors.TitleViewDetailsColor;
			VerticalOptions = LayoutOptions.Start;
		}
	}
}
