/*
 * Drawable that paints an unread-count badge: a filled circle near the top-right of its bounds
 * with the count centered in white. SetCount stores the number and invalidates the drawable, and
 * Draw reads it back on the next draw pass. Nothing is drawn while the count is zero or negative.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms.Platform.Android;
using static TelleTix.GuiHelper;

namespace App.Droid.renderers
{
    public class BadgeDrawable : Drawable
    {
        readonly Context _context;
        readonly Paint _borderCircle;
        readonly Paint _text;
        int _count;
        bool _willDraw;
        readonly Rect _rect = new Rect();

        public BadgeDrawable()
        {
        }

        /// <summary>
        /// Circle and text sizes are converted from dp to pixels with this context.
        /// </summary>
        public BadgeDrawable(Context context)
        {
            _context = context;

            _borderCircle = new Paint();
            _borderCircle.Color = Colors.MenuNotificationBadge.ToAndroid();
            _borderCircle.AntiAlias = true;
            _borderCircle.SetStyle(Paint.Style.Fill);

            _text = new Paint();
            _text.Color = Xamarin.Forms.Color.White.ToAndroid();
            _text.SetTypeface(Typeface.Default);
            _text.TextSize = (float)context.ToPixels(9);
            _text.AntiAlias = true;
            _text.TextAlign = Paint.Align.Center;
        }

        public override void Draw(Canvas canvas)
        {
            if (!_willDraw)
                return;

            var bounds = Bounds;
            float width = bounds.Right - bounds.Left;

            var baseRadius = 9;
            // Three-digit counts get a radius one dp larger: 150 gives 10 dp and the text "99+",
            // while 5 gives 9 dp and "5".
            float radius = _context.ToPixels(_count > 99 ? baseRadius + 1 : baseRadius);
            float centerX = width - _context.ToPixels(3);
            float centerY = _context.ToPixels(3);

            canvas.DrawCircle(centerX, centerY, radius, _borderCircle);

            var countText = _count > 99 ? "99+" : _count.ToString();
            _text.GetTextBounds(countText, 0, countText.Length, _rect);
            float textHeight = _rect.Bottom - _rect.Top;
            // The baseline is moved down by half the measured text height so the glyphs sit
            // vertically centered on the circle.
            float textY = centerY + textHeight / 2f;

            canvas.DrawText(countText, centerX, textY, _text);
        }

        public void SetCount(int count)
        {
            _count = count;
            _willDraw = count > 0;
            InvalidateSelf();
        }

        public override void SetAlpha(int alpha)
        {
        }

        public override void SetColorFilter(ColorFilter cf)
        {
        }

        public override int Opacity => (int)Format.Unknown;
    }
}
