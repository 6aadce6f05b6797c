/*
 * Extension helpers for Android graphics: tinting a drawable with a Xamarin.Forms color, masking a
 * bitmap to an oval, and padding a bitmap onto a transparent square. Padding first and then
 * masking gives a circle, because the oval fills the whole bitmap.
 */
using System;
using TelleTix.Core.Logging;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms.Platform.Android;
using Math = System.Math;

namespace App.Droid.Extensions
{
    public static class DrawableExtensions
    {
        public static void SetTint(this Drawable drawable, Xamarin.Forms.Color tintColor)
        {
            try
            {
                // SrcIn limits the tint to the drawable's existing opaque pixels. Any exception
                // from these calls is swallowed.
                drawable.SetTint(tintColor.ToAndroid());
                drawable.SetTintMode(PorterDuff.Mode.SrcIn);
            }
            catch
            {
            }
        }

        public static Bitmap GetCircled(this Bitmap bitmap)
        {
            Bitmap circledBitmap = Bitmap.CreateBitmap(bitmap.Width, bitmap.Height, Bitmap.Config.Argb8888);
            Canvas c = new Canvas(circledBitmap);
            Paint p = new Paint();
            Rect rect = new Rect(0, 0, bitmap.Width, bitmap.Height);
            RectF rectF = new RectF(rect);

            p.AntiAlias = true;
            c.DrawARGB(0, 0, 0, 0);
            p.Color = Android.Graphics.Color.Red;
            // The oval fills the full bounds, so only a square bitmap becomes a circle. Red serves
            // only as an opaque mask colour.
            c.DrawOval(rectF, p);

            // With SrcIn, source pixels are kept only where the oval was painted, which leaves the
            // corners transparent.
            p.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
            c.DrawBitmap(bitmap, rect, rect, p);

            // The input bitmap is recycled here, so callers must use only the returned bitmap
            // afterwards.
            bitmap.Recycle();
            return circledBitmap;
        }

        public static Bitmap MakeSquared(this Bitmap srcBmp)
        {
            // For example, a 100x60 source gives a 100x100 target with the source drawn at (0,
            // 20). Integer division rounds odd gaps down. The source bitmap is left untouched.
            int dim = Math.Max(srcBmp.Width, srcBmp.Height);
            Bitmap dstBmp = Bitmap.CreateBitmap(dim, dim, Bitmap.Config.Argb8888);

            Canvas canvas = new Canvas(dstBmp);
            canvas.DrawBitmap(srcBmp, (dim - srcBmp.Width) / 2,
                (dim - srcBmp.Height) / 2, null);


            return dstBmp;
        }
    }
}
