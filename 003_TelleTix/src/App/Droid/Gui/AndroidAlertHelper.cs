/*
 * Makes the links in a TextView tappable by making it clickable and giving it the link movement
 * method. A null view is ignored.
 */
using Android.Text;
using Android.Text.Util;
using Android.Widget;
using Resx;
using Android.App;
using TelleTix.Core.Dialogs;

namespace App.Droid.Gui
{
    public class AndroidAlertHelper
    {
        public static void UpdateTv(TextView tv)
        {
            if (tv == null)
                return;

            tv.LinksClickable = true;
            tv.Clickable = true;
            tv.MovementMethod = global::Android.Text.Method.LinkMovementMethod.Instance;
        }
    }
}
