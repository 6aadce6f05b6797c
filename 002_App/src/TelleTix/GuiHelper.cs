/*
 * Holds the app styling and colors passed to Init for static access; both stay null until Init
 * runs.
 */
using App;
using TelleTix.Models;

namespace TelleTix
{
	public static class GuiHelper
	{
		public static void Init(IAppStyling styling, IAppColors colors)
		{
			Styling = styling;
			Colors = colors;
		}

		public static IAppStyling Styling { get; private set; }
		public static IAppColors Colors { get; private set; }
	}
}
