using Xamarin.Forms;

namespace App.Effects
{
	/// <summary>
	/// Shrinks a label's text until it fits, down from its font size; the Android effect
	/// App.Droid.Effects.AutoFitFontSizeEffect does the work.
	/// </summary>
	public class AutoFitFontSizeEffect : RoutingEffect
	{
		public const string GroupName = "App";

		public AutoFitFontSizeEffect() : base(GroupName + "." + nameof(AutoFitFontSizeEffect))
		{
		}
	}
}
