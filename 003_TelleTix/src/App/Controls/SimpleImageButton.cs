using TelleTix.Pages;

namespace App.Controls
{
	/// <summary>
	/// A tappable round image button with no background of its own.
	/// </summary>
	public class SimpleImageButton : TappableRoundBtn
	{
		public SimpleImageButton(double btnSize, double imgSize) : base(btnSize, imgSize)
		{
			BackgroundColor = Xamarin.Forms.Color.Transparent;
		}
	}
}
