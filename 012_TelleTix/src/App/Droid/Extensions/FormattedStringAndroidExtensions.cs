using Android.Content;
using Android.Graphics;
using Android.Text;
using TelleTix.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App.Droid.Extensions
{
    /// <summary>
    /// Formatted text of the chat labels as Android text.
    /// </summary>
    public static class FormattedStringAndroidExtensions
    {
        /// <summary>
        /// As ToAttributed, and a span with its own font family or size keeps it (sizes in
        /// device-independent units, converted with the context).
        /// </summary>
        public static SpannableString MyToAttributed(this FormattedString formattedString, Font defaultFont, Xamarin.Forms.Color defaultForegroundColor, Context context, Paint.FontMetricsInt fontMetrics)
        {
            var ss = formattedString.ToAttributed(defaultFont, defaultForegroundColor, null);
            var start = 0;
            foreach (var span in formattedString.Spans)
            {
                var end = start + (span.Text?.Length ?? 0);
                if (end > start && (span.FontFamily != null || span.FontSize > 0))
                {
                    ss.SetSpan(new FontSpan(span.FontFamily ?? defaultFont.FontFamily, span.FontSize > 0 ? span.FontSize : defaultFont.FontSize, context),
                        start, end, SpanTypes.ExclusiveExclusive);
                }

                start = end;
            }

            return ss;
        }
    }
}
