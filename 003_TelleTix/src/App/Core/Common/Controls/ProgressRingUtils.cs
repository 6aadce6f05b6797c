/*
 * Converts Xamarin.Forms easing functions to small integer codes and back, so an easing choice can
 * be held as an int. The two methods are inverse for codes 1 to 10. Any easing not listed, such as
 * Linear, becomes 0, and 0 or any other unlisted int comes back as Linear.
 */
using Xamarin.Forms;

namespace App.Core.Common.Controls
{
    public static class ProgressRingUtils
    {
		/// <summary>
		/// Compares the argument with each built-in easing in turn. For example, Easing.SinIn gives
		/// 6, and a custom easing that matches none of the ten gives 0.
		/// </summary>
		public static int EasingMethodToInt(Easing easingMethod)
        {
			if (easingMethod == Easing.BounceIn) return 1;
			if (easingMethod == Easing.BounceOut) return 2;
			if (easingMethod == Easing.CubicIn) return 3;
			if (easingMethod == Easing.CubicInOut) return 4;
			if (easingMethod == Easing.CubicOut) return 5;
			if (easingMethod == Easing.SinIn) return 6;
			if (easingMethod == Easing.SinInOut) return 7;
			if (easingMethod == Easing.SinOut) return 8;
			if (easingMethod == Easing.SpringIn) return 9;
			if (easingMethod == Easing.SpringOut) return 10;

			return 0;
        }

		public static Easing IntToEasingMethod(int value)
        {
            // The default branch covers 0, negatives and values above 10. This makes Linear the
            // result for any code that EasingMethodToInt did not produce from a listed easing.
            switch (value)
            {
                case 1:
                    return Easing.BounceIn;
                case 2:
                    return Easing.BounceOut;
                case 3:
                    return Easing.CubicIn;
                case 4:
                    return Easing.CubicInOut;
                case 5:
                    return Easing.CubicOut;
                case 6:
                    return Easing.SinIn;
                case 7:
                    return Easing.SinInOut;
                case 8:
                    return Easing.SinOut;
                case 9:
                    return Easing.SpringIn;
                case 10:
                    return Easing.SpringOut;
                default:
                    return Easing.Linear;
            }
        }
    }
}
