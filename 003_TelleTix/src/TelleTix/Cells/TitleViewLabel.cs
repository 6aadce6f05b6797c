/*
 * Vertically centred title view label bound to a Title property, using the shared truncating line
 * break mode, title bar font and text colour.
 */
using TelleTix.Converters;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public class TitleViewLabel : Label
	{
		public TitleViewLabel()
		{
			LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode;
			FontSize = GuiHelper.Styling.TitleViewFontSize;
			FontFamily = GuiHelper.Styling.TitleBarFontFamily;
			TextColor = GuiHelper.Colors.ToolbarOnlineTextColor;
			this.SetBinding(TextProperty, "Title");
			VerticalOptions = LayoutOptions.Center;
		}
	}
}
