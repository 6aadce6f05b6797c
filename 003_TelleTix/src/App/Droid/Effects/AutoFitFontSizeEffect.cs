/*
 * Makes an Android text view shrink its text to fit its bounds, using uniform auto-sizing from 1
 * sp up to the element's own FontSize in 1 sp steps. For a FontSize of 18.7 the cast gives a
 * maximum of 18 sp. Below Android O nothing is changed.
 */
using Android.OS;
using Android.Widget;
using TextView=Android.Widget.TextView;

using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ResolutionGroupName(App.Effects.AutoFitFontSizeEffect.GroupName)]
[assembly: Xamarin.Forms.ExportEffect(typeof(App.Droid.Effects.AutoFitFontSizeEffect), nameof(App.Droid.Effects.AutoFitFontSizeEffect))]

namespace App.Droid.Effects;

public class AutoFitFontSizeEffect: PlatformEffect
{
    #region
    protected override void OnAttached() {
        if( Control is TextView tv&&Element is IFontElement fe ) {
            const int granularity=1;
            const int minSize=1;
            var maxSize=(int)fe.FontSize;
            if( Build.VERSION.SdkInt>=BuildVersionCodes.O ) {
                tv.SetAutoSizeTextTypeUniformWithConfiguration(minSize,maxSize,granularity,(int)Android.Util.ComplexUnitType.Sp);
            }
        }
    }

    protected override void OnDetached() {
    }
    #endregion
}
