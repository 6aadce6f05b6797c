using Xamarin.Forms;

namespace App.Core.Common.Controls
{
	/// <summary>
	/// A progress bar drawn as a ring: the ring's thickness, its filled part's colour and its base
	/// colour are set here; Progress is the bar's.
	/// </summary>
	public class ProgressRing : ProgressBar
	{
		public static readonly BindableProperty RingThicknessProperty =
			BindableProperty.Create(nameof(RingThickness), typeof(double), typeof(ProgressRing), 5.0);

		public static readonly BindableProperty RingProgressColorProperty =
			BindableProperty.Create(nameof(RingProgressColor), typeof(Color), typeof(ProgressRing), Color.Default);

		public static readonly BindableProperty RingBaseColorProperty =
			BindableProperty.Create(nameof(RingBaseColor), typeof(Color), typeof(ProgressRing), Color.Default);

		public double RingThickness
		{
			get => (double)GetValue(RingThicknessProperty);
			set => SetValue(RingThicknessProperty, value);
		}

		public Color RingProgressColor
		{
			get => (Color)GetValue(RingProgressColorProperty);
			set => SetValue(RingProgressColorProperty, value);
		}

		public Color RingBaseColor
		{
			get => (Color)GetValue(RingBaseColorProperty);
			set => SetValue(RingBaseColorProperty, value);
		}
	}
}
