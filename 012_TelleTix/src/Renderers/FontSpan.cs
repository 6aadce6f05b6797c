using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Xamarin.Forms.Platform.Android;

namespace TelleTix.Renderers;

/// <summary>
/// Sets its text in the given font family at the given size (in device-independent units).
/// </summary>
public class FontSpan : MetricAffectingSpan
{
    private readonly Typeface _typeface;
    private readonly float _textSize;

    public FontSpan(string fontFamily, double size, Context context)
    {
        _typeface = fontFamily.ToTypeFace();
        _textSize = context.ToPixels(size);
    }

    public override void UpdateDrawState(TextPaint tp) => Apply(tp);

    public override void UpdateMeasureState(TextPaint textPaint) => Apply(textPaint);

    private void Apply(TextPaint paint)
    {
        paint.SetTypeface(_typeface);
        paint.TextSize = _textSize;
    }
}
