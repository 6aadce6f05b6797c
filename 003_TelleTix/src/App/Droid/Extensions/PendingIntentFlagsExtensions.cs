/*
 * Supplies the Immutable pending-intent flag on Android M and later and 0 on older versions, where
 * OR-ing it in leaves the flags unchanged.
 */
using Android.App;
using Android.OS;

namespace App.Droid.Extensions;

public static class PendingIntentFlagsExtensions
{
    public static PendingIntentFlags GetImmutableFlag() {
        if( Build.VERSION.SdkInt>=BuildVersionCodes.M ) {
            return PendingIntentFlags.Immutable;
        }
        return 0;
    }

    public static PendingIntentFlags AddImmutableFlag(this PendingIntentFlags f) {
        return f|GetImmutableFlag();
    }
}
