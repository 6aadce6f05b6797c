/*
 * Animates a colour by linear interpolation of its RGBA channels and hands each frame's colour to
 * a callback. It returns a task that completes when the animation ends.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    public static class ViewExtensions
    {
        public static Task<bool> ColorTo(this VisualElement self, Color fromColor, Color toColor, Action<Color> callback, uint length = 250, Easing easing = null)
        {
            // At t = 0.5 going from black to white, each colour channel is 0 + 0.5 * 1 = 0.5,
            // giving mid grey.
            Func<double, Color> transform = (t) =>
                Color.FromRgba(fromColor.R + t * (toColor.R - fromColor.R),
                    fromColor.G + t * (toColor.G - fromColor.G),
                    fromColor.B + t * (toColor.B - fromColor.B),
                    fromColor.A + t * (toColor.A - fromColor.A));
 
            return ColorAnimation(self, "ColorTo", transform, callback, length, easing);
        }

        public static void CancelAnimation(this VisualElement self)
        {
            // Uses the same animation name as ColorTo, so it stops any running colour animation on
            // this element.
            self.AbortAnimation("ColorTo");
        }
        
        static Task<bool> ColorAnimation(VisualElement element, string name, Func<double, Color> transform, Action<Color> callback, uint length, Easing easing)
        {
            easing = easing ?? Easing.Linear;
            var taskCompletionSource = new TaskCompletionSource<bool>();
         
            // The animation ticks every 16 ms; the task result is the finished callback's
            // cancelled flag, so true means it was aborted.
            element.Animate<Color>(name, transform, callback, 16, length, easing, (v, c) => taskCompletionSource.SetResult(c), null);
            return taskCompletionSource.Task;
        }
    }
}
