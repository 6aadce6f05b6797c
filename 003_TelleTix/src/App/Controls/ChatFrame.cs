using Xamarin.Forms;

namespace App.Controls
{
	/// <summary>
	/// A frame with a radius per corner (top-left, top-right, bottom-right, bottom-left) and its
	/// own shadow size; the Android renderer draws both.
	/// </summary>
	public class ChatFrame : Frame
	{
		public static readonly BindableProperty ShadowSizeProperty =
			BindableProperty.Create(nameof(ShadowSize), typeof(float), typeof(ChatFrame), 0f);

		public static readonly BindableProperty CornersRadiusesProperty =
			BindableProperty.Create(nameof(CornersRadiuses), typeof(float[]), typeof(ChatFrame));

		public float ShadowSize
		{
			get => (float)GetValue(ShadowSizeProperty);
			set => SetValue(ShadowSizeProperty, value);
		}

		public float[] CornersRadiuses
		{
			get => (float[])GetValue(CornersRadiusesProperty);
			set => SetValue(CornersRadiusesProperty, value);
		}
	}
}
